/*
 * Holds the user-facing message texts as static strings shared across the application.
 */
namespace HotelAndBar_V1
{
    /// <summary>
    /// Class containing all the messages.
    /// </summary>
    public class MsgListClass
    {
        /// <summary>
        /// Message for error while saving.
        /// </summary>
        internal static string somethingWentWrong = "Something went wrong. Try again.";
        internal static string updated = "Record updated successfully.";
        internal static string notUpdated = "Record not updated.";
        internal static string saved = "Record saved successfully.";
        internal static string notSaved = "Record not saved.";
        internal static string notFound = "Record not found.";
        internal static string pleaseFill = "Please fill all the details.";
        internal static string billCancel = "Bill Canceled successfully.";
        internal static string selectRecord = "Please select a record.";
        /// <summary>
        /// Built once, when the class is first used, from the start and end years in
        /// DataAccessLayer.DataAccessClass at that moment; later changes to those dates do not
        /// change this text.
        /// </summary>
        internal static string previousYear = "You can only view reports in "+ DataAccessLayer.DataAccessClass._startdt.Year + " - " + DataAccessLayer.DataAccessClass._enddt.Year + "  financial year.";
        internal static string alreadyExist = "Record already exist.";
        internal static string checkBirtdate = "Check date of birth.";
    }
}
