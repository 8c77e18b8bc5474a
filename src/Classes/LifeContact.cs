namespace LinkToMyAgent.Classes
{
    /// <summary>
    /// One contact of a life request; no field of it is read yet.
    /// </summary>
    public class LifeContact
    {
    }
}
