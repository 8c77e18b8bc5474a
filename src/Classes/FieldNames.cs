/*
 * Holds the fixed label text of a sectioned text format: section headers that begin with a tilde,
 * and field labels that are mostly a caption followed by a colon and a space. The class has only
 * public string constants, so it keeps no state and needs no call order. Each value is a
 * compile-time constant and is copied into any code that reads it. Constants are grouped by
 * section, and many labels repeat the same text in several groups, so a label alone does not tell
 * which section a value belongs to.
 */
using System;

namespace LinkToMyAgent.Classes
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly. Every member is
    /// const, so callers read values through the type name and never need an instance.
    /// </summary>
    class FieldNames
    {
        /// <summary>
        /// A lone tilde. Every header constant below starts with this same character, so a test for
        /// a leading tilde matches any header as well as this marker itself.
        /// </summary>
        public const string SectionEnd = "~";
        /// <summary>
        /// Labels keep their trailing space, so joining a label and a value with no separator still
        /// leaves a gap: FieldFormID followed by "42" gives "Form_ID: 42".
        /// </summary>
        public const string FieldFormID = "Form_ID: ";
        public const string FieldFormType = "Form_Type: ";
        public const string FieldDirection = "Direction: ";
        public const string FieldLine = "Line: ";
        public const string FieldDateStamp = "Date_Stamp: ";

        /// <summary>
        /// Section headers are the tilde plus a caption, with no colon. Their text is exact, so
        /// changing case or spacing here changes every match or output that uses them.
        /// </summary>
        public const string FieldGeneral = "~General";
        public const string FieldHome = "~Home";
        public const string FieldGarage = "~Garage";
        public const string FieldBasement = "~Basement";
        /// <summary>
        /// This header ends in a space, unlike FieldGeneral, so a comparison against it matches
        /// only text that keeps that space. FieldAccident, FieldAircraft, FieldPilot and
        /// FieldLostHistory end the same way.
        /// </summary>
        public const string FieldProtectionDevice = "~Protection Devices ";
        public const string FieldSystems = "~Systems";
        public const string FieldPool = "~Pool";
        public const string FieldPriorCoverage = "~Prior Coverage";
        public const string FieldExtra = "~Extra";
        public const string FieldPolicy = "~Policy";
        public const string FieldVehicle = "~Vehicle";
        public const string FieldDriver = "~Driver";
        public const string FieldAccident = "~Accident ";
        public const string FieldCoverage = "~Coverage";
        public const string FieldLiabilityCoveage = "~Liability Coverage";
        public const string FieldSelf = "~Self";
        public const string FieldSpouse = "~Spouse";
        public const string FieldLoss = "~Loss";
        public const string FieldAircraft = "~Aircraft ";
        public const string FieldPilot = "~Pilot ";
        public const string FieldLostHistory = "~Lost History Pilot ";
        public const string FieldContact = "~Contact";
        public const string FieldNatureBusiness = "~Nature of Business";
        public const string FieldTypeInsurance = "~Type of Insurance";
        public const string FieldAcordForms = "~ACORD Forms";
        public const string FieldHolders = "~Holder";
        


        /// <summary>
        /// City, State, Zip, Email and Phone in this group have the same text as the holder labels
        /// at the end, so both groups produce identical lines for those fields.
        /// </summary>
        public const string GeneralCompany = "Company: ";
        public const string GeneralFirstName = "First: ";
        public const string GeneralLastName = "Last: ";
        public const string GeneralAddress = "Address: ";
        public const string GeneralCity = "City: ";
        public const string GeneralState = "State: ";
        public const string GeneralZip = "Zip: ";
        public const string GeneralYearsAtResidence = "Yrs at residence: ";
        public const string GeneralOwnRent = "Owned or Rent Residence: ";
        public const string GeneralEmail = "Email: ";
        public const string GeneralPhoneDay = "Daytime phone: ";
        public const string GeneralPhoneEvening = "Eveningphone: ";
        public const string GeneralFax = "FAX: ";
        public const string GeneralBestTimeToCall = "Best time to call: ";
        public const string GeneralPhone = "Phone: ";
        public const string GeneralWebsite = "Website: ";

        public const string ExtraReason = "Reason: ";
        /// <summary>
        /// Ends in a colon with no trailing space, as do LossCarrierName, PolicyChange and
        /// CommercialComment. A value joined directly after it has no gap: "Comment:" plus "ok"
        /// gives "Comment:ok".
        /// </summary>
        public const string ExtraComment = "Comment:";

        /// <summary>
        /// LossDate and AccidentDate share the text "Date: ", and LossDescription and
        /// AccidentDescription share "Description: ". PilotLossDate is different, since it reads
        /// "Loss Date: ".
        /// </summary>
        public const string LossDate = "Date: ";
        public const string LossDescription = "Description: ";
        public const string LossPolicyNo = "Policy No: ";
        public const string LossPolicyType = "Policy Type: ";
        public const string LossReportedCarrier = "Reported to carrier: ";
        public const string LossDateReportedCarrier = "Date reported to carrier: ";
        public const string LossCarrierName = "Carrier Name:";
        /// <summary>
        /// PolicyType has the same text as HomeType and CommercialType, and PolicyCarrier has the
        /// same text as PilotLossCarrier.
        /// </summary>
        public const string PolicyNumber = "Number: ";
        public const string PolicyType = "Type: ";
        public const string PolicyCarrier = "Carrier: ";
        public const string PolicyChange = "Change:";


        /// <summary>
        /// The contact labels that follow put "Name" before their captions. This keeps them apart
        /// from GeneralFirstName ("First: ") and DriverFirst ("First Name: ").
        /// </summary>
        public const string PriorCoverage = "Had Prior Coverage: ";
        public const string ContactFirst = "Name First: ";
        public const string ContactLast = "Name Last: ";
        public const string ContactDOB = "DOB: ";
        public const string ContactSmoke = "Smoke: ";
        public const string ContactHeight = "Height: ";
        public const string ContactWeight = "Weight: ";
        public const string ContactSex = "Sex: ";
        public const string ContactMarried = "Married: ";

        public const string HomeYear = "Year built: ";
        public const string HomeFootage = "Square footage: ";
        public const string HomeBeadrooms = "No of bedrooms: ";
        public const string HomeBathrooms = "No of bathrooms: ";
        public const string HomeFireplace = "No of fireplaces: ";
        public const string HomeOccupancy = "Occupancy: ";
        public const string HomeType = "Type: ";
        public const string HomeConstruction = "Construction: ";
        public const string HomeHave = "Have: ";
        public const string HomeCars = "Cars: ";
        public const string HomeSize = "Size: ";
        public const string HomeFinished = "Finished: ";
        /// <summary>
        /// HomeSmoke and ContactSmoke share the text "Smoke: ", so the surrounding section decides
        /// which one a line belongs to.
        /// </summary>
        public const string HomeSmoke = "Smoke: ";
        public const string HomeSecurity = "Security: ";
        public const string HomeElectrical = "Electrical: ";
        public const string HomeElectricalUpdated = "Electrical Updated: ";
        public const string HomeHeating = "Heating: ";
        public const string HomeHeatingUpdated = "Heating Updated: ";
        public const string HomePlumbingUpdate = "Plumbing Updated: ";
        public const string HomeRoof = "Roof: ";
        public const string HomeRoofUpdated = "Roof Updated: ";
        public const string HomeDivingBoard = "Diving board: ";
        public const string HomeSlide = "Slide: ";
        public const string HomePoolFenced = "Pool fenced: ";

        /// <summary>
        /// DriverDOB matches ContactDOB and PilotDOB ("DOB: "), and DriverMarried matches
        /// ContactMarried ("Married: ").
        /// </summary>
        public const string DriverFirst = "First Name: ";
        public const string DriverLast = "Last Name: ";
        public const string DriverDOB = "DOB: ";
        public const string DriverSSN = "SSN: ";
        public const string DriverMarried = "Married: ";
        public const string DriverRelation = "Relation To Driver: ";
        public const string DriverDL = "DL: ";
        public const string DriverDLState = "DL State: ";
        /// <summary>
        /// This value has two spaces after the colon. Text built with it carries both spaces, and
        /// text compared with it must have both too.
        /// </summary>
        public const string DriverDLDate = "DL Date:  ";
        public const string DriverDefensiveDrving = "Defensive Driving: ";
        public const string DriverTraining = "Drivers Training: ";
        public const string DriverGoodStudent = "Good Student: ";
        public const string DriverDistanct = "Distanct Student Driver: ";

        /// <summary>
        /// VehicleModel shares "Model: " with AircraftModel. VehicleYear reads "Model Year: ",
        /// while AircraftYear reads "Year: ".
        /// </summary>
        public const string VehicleMake = "Make: ";
        public const string VehicleModel = "Model: ";
        public const string VehicleYear = "Model Year: ";
        public const string VehicleVIN = "VIN: ";
        public const string VehicleBody = "Body Type: ";
        public const string VehicleUse = "Vehicle Use: ";
        public const string VehicleAntiTheft = "AntiTheft Device: ";
        /// <summary>
        /// AccidentLoss has the same text as PilotLoss ("Loss: ").
        /// </summary>
        public const string AccidentDriverNo = "Driver No.: ";
        public const string AccidentDate = "Date: ";
        public const string AccidentDescription = "Description: ";
        public const string AccidentInjury = "Injury: ";
        public const string AccidentLoss = "Loss: ";


        /// <summary>
        /// AircraftApplicant and AircraftOther both begin with "Applicant", so a prefix test on
        /// that word alone matches either label.
        /// </summary>
        public const string AircraftApplicant = "Applicant: ";
        public const string AircraftOther = "Applicant Other: ";
        public const string AircraftFAANo = "FAA No.: ";
        public const string AircraftModel = "Model: ";
        public const string AircraftYear = "Year: ";
        public const string AircraftSeats = "Total Seats: ";
        public const string AircraftValue = "Value: ";
        public const string AircraftInspection = "Last Annual Inspection: ";
        public const string AircraftEngineTime = "Total Engine Time Since Overhaul: ";
        public const string AircraftBased = "Aircraft is Based At: ";
        public const string AircraftStorage = "Aircraft Storage: ";
        public const string AircraftIFR = "IFR Approved GPS: ";
        public const string AircraftAutopilot = "Autopilot With Altitude Hold: ";
        public const string AircraftMap = "Panel Mounted Moving Map Display: ";
        public const string AircraftWeather = "Weather Avoidance: ";
        public const string AircraftTraffic = "Traffic Avoidance: ";
        public const string AircraftInflatable = "Inflatable Restraints: ";

        /// <summary>
        /// PilotName is "Name: ". It differs from HolderName1 ("Name1: ") and from the contact
        /// labels, which begin with "Name " rather than "Name:".
        /// </summary>
        public const string PilotName = "Name: ";
        public const string PilotDOB = "DOB: ";
        public const string PilotStudent = "Student: ";
        public const string PilotRecreational = "Recreational: ";
        public const string PilotLightSport = "Light Sport: ";
        public const string PilotPrivate = "Private: ";
        public const string PilotCommercial = "Commercial: ";
        public const string PilotATP = "ATP: ";
        public const string PilotInstrument = "Instrument: ";
        public const string PilotASEL = "ASEL: ";
        public const string PilotAMEL = "AMEL: ";
        public const string PilotBFR = "Last BFR: ";
        public const string PilotMed = "Last Med: ";
        public const string PilotTotalTime = "Total Time: ";
        public const string PilotRetractable = "Retractable Gear: ";
        public const string PilotTailwheel = "Tailwheel: ";
        public const string PilotMultiEngine = "Multi Engine: ";
        public const string PilotMakeModel = "Make and Model: ";
        public const string PilotLastMonts = "Last Months: ";
        public const string PilotLastFAAWings = "Last FAA Wings: ";
        public const string PilotSchools = "Schools: ";
        /// <summary>
        /// PilotLossPolicyType and PilotLossPolicyNo have the same text as LossPolicyType and
        /// LossPolicyNo.
        /// </summary>
        public const string PilotLossCarrier = "Carrier: ";
        public const string PilotLossPolicyType = "Policy Type: ";
        public const string PilotLossDate = "Loss Date: ";
        public const string PilotLossStatus = "Status: ";
        public const string PilotLossPolicyNo = "Policy No: ";
        public const string PilotLoss = "Loss: ";
        public const string PilotLossReportedDate = "Reported Date: ";
        public const string PilotLossPaidAmount = "Paid Amount: ";
        public const string PilotLossOccurrence = "Occurrence: ";



        /// <summary>
        /// CommercialType shares "Type: " with PolicyType and HomeType.
        /// </summary>
        public const string CommercialType = "Type: ";
        public const string CommercialYearStarted = "Year Started: ";
        public const string CommercialFullTime = "Full Time: ";
        public const string CommercialPartTime = "Part Time: ";
        public const string CommercialApartments = "Apartments: ";
        public const string CommercialCondominiums = "Condominiums: ";
        public const string CommercialContractor = "Contractor: ";
        public const string CommercialOffice = "Office: ";
        public const string CommercialRestaurant = "Restaurant: ";
        public const string CommercialRetail = "Retail: ";
        public const string CommercialService = "Service: ";
        public const string CommercialWholesale = "Wholesale: ";
        public const string CommercialOperations = "Operations: ";
        public const string CommercialBond = "Bond: ";
        public const string CommercialAgricultural = "Agricultural: ";
        public const string CommercialAuto = "Auto: ";
        public const string CommercialProperty = "Property: ";
        public const string CommercialUmbrella = "Umbrella: ";
        public const string CommercialDirectorsOfficers = "Directors & Officers: ";
        public const string CommercialDisability = "Disability: ";
        public const string CommercialGeneralLiability = "Commercial General Liability: ";
        public const string CommercialGroupHealth = "Group Health: ";
        public const string CommercialGroupLife = "Group Life: ";
        public const string CommercialProfessionalLiability = "Professional Liability: ";
        public const string CommercialSpecialEvents = "Special Events: ";
        public const string CommercialWorkersCompensation = "Workers Compensation: ";
        public const string CommercialOther = "Other: ";

        public const string CommercialOtherValue = "Other Value: ";
        /// <summary>
        /// Has the same text as ExtraComment, with no space after the colon.
        /// </summary>
        public const string CommercialComment = "Comment:";



        /// <summary>
        /// Numbered labels in the same caption, colon and space form. They are declared out of
        /// numeric order, which has no effect because each is a separate constant.
        /// </summary>
        public const string Acord75 = "75: ";
        public const string Acord25 = "25: ";
        public const string Acord26 = "26: ";
        public const string Acord24 = "24: ";
        public const string Acord28 = "28: ";
        public const string Acord27 = "27: ";


        /// <summary>
        /// The numbered Name and Address pairs give two lines each. HolderFax reads "Fax: ", while
        /// GeneralFax reads "FAX: ".
        /// </summary>
        public const string HolderName1 = "Name1: ";
        public const string HolderName2 = "Name2: ";
        public const string HolderAddress1 = "Address1: ";
        public const string HolderAddress2 = "Address2: ";
        public const string HolderCity = "City: ";
        public const string HolderState = "State: ";
        public const string HolderZip = "Zip: ";
        public const string HolderEmail = "Email: ";
        public const string HolderPhone = "Phone: ";
        public const string HolderFax = "Fax: ";
    }
}
