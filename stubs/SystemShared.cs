// Stand-in for the host agency system's shared globals (namespace SystemShared). Sign-in is not
// rebuilt: whoever starts the program sets the user.
using System;

namespace SystemShared
{
    /// <summary>
    /// Globals of the host; User is the signed-in user.
    /// </summary>
    public static class SystemGlobals
    {
        public static User User { get; set; }
    }

    /// <summary>
    /// A user with the defaults new customers take.
    /// </summary>
    public class User
    {
        public Guid UID { get; set; }
        public Guid? DefaultAgencyUID { get; set; }
        public Guid? DefaultCSRUID { get; set; }
        public Guid? DefaultProducerUID { get; set; }
    }
}
