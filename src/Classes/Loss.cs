namespace LinkToMyAgent.Classes
{
    /// <summary>
    /// Loss section of a request; no field of it is read yet.
    /// </summary>
    public class Loss
    {
    }
}
