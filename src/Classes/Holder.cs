namespace LinkToMyAgent.Classes
{
    /// <summary>
    /// Certificate holder section of a request; no field of it is read yet.
    /// </summary>
    public class Holder
    {
    }
}
