/*
 * Describes the submitted form. L2MAEntities treats FormID 7 as commercial and puts FormType in
 * the note title.
 */
using System;

namespace LinkToMyAgent.Classes
{
    public class FormData
    {
        public int FormID { get; set; }
        public string FormType { get; set; }
        public DateTime FormDateStamp { get; set; }
        public bool FormIsCustomer { get; set; }
        public int FormLine { get; set; }
    }
}
