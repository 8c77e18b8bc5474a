/*
 * Extends Loss with an integer ID and text fields for Status, ReportedDate, PaidAmount and
 * Occurrence. It is held in PilotLossSection.
 */
namespace LinkToMyAgent.Classes
{
    public class PilotLoss : Loss
    {
        public int ID { get; set; }
        public string Status { get; set; }
        public string Loss { get; set; }
        public string ReportedDate { get; set; }
        public string PaidAmount { get; set; }
        public string Occurrence { get; set; }
    }
}
