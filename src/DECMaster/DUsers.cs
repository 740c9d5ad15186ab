/*
 * Holds one user's login, password, name, company and contact details as strings. They are filled
 * either with fixed placeholder values or from a database row whose column names match the field
 * names. The details can then be printed to the console for checking.
 */
namespace DECMaster {
    /// <summary>
    /// Summary description for DUsers
    /// </summary>
    public class DUsers {
        //default private fields

        private string UserID0;
        private string LoginID0;
        private string Pass0;
        private string FName0;
        private string MName0;
        private string LName0;
        private string Title0;
        private string Company0;
        private string Email0;
        private string Address0;
        private string City0;
        private string State0;
        private string Zip0;
        private string Phone0;
        private string Fax0;

        /// <summary>
        /// Builds a placeholder user with ID "0", login and password "DefaultUser", and name
        /// "Default User"; every other field is an empty string rather than null.
        /// </summary>
        public DUsers() {
            UserID0 = "0";
            LoginID0 = "DefaultUser";
            Pass0 = "DefaultUser";
            FName0 = "Default";
            MName0 = "";
            LName0 = "User";
            Title0 = "";
            Company0 = "";
            Email0 = "";
            Address0 = "";
            City0 = "";
            State0 = "";
            Zip0 = "";
            Phone0 = "";
            Fax0 = "";
        }

        /// <summary>
        /// Each named column must exist in the row, or the indexer throws. A DBNull value becomes
        /// an empty string through ToString, and Trim strips padding, so a fixed-width value such
        /// as "Smith   " is stored as "Smith".
        /// </summary>
        public DUsers(System.Data.DataRow DR0) {
            UserID0 = DR0["UserID"].ToString().Trim();
            LoginID0 = DR0["LoginID"].ToString().Trim();
            Pass0 = DR0["Pass"].ToString().Trim();
            FName0 = DR0["FName"].ToString().Trim();
            MName0 = DR0["MName"].ToString().Trim();
            LName0 = DR0["LName"].ToString().Trim();
            Title0 = DR0["Title"].ToString().Trim();
            Company0 = DR0["Company"].ToString().Trim();
            Email0 = DR0["Email"].ToString().Trim();
            Address0 = DR0["Address"].ToString().Trim();
            City0 = DR0["City"].ToString().Trim();
            State0 = DR0["State"].ToString().Trim();
            Zip0 = DR0["Zip"].ToString().Trim();
            Phone0 = DR0["Phone"].ToString().Trim();
            Fax0 = DR0["Fax"].ToString().Trim();
        }

        //check Values
        public void WriteValues() {
            // Prints one name=value line for each field except the user ID.
            System.Console.WriteLine("User Information:");
            System.Console.WriteLine("LoginID0=" + LoginID0);
            // The password text is never written: a non-empty one shows as eight asterisks
            // whatever its length, and an empty one shows as nothing.
            System.Console.WriteLine("Pass0=" + (string.IsNullOrEmpty(Pass0) ? "" : "********"));
            System.Console.WriteLine("FName0=" + FName0);
            System.Console.WriteLine("MName0=" + MName0);
            System.Console.WriteLine("LName0=" + LName0);
            System.Console.WriteLine("Title0=" + Title0);
            System.Console.WriteLine("Company0=" + Company0);
            System.Console.WriteLine("Email0=" + Email0);
            System.Console.WriteLine("Address0=" + Address0);
            System.Console.WriteLine("City0=" + City0);
            System.Console.WriteLine("State0=" + State0);
            System.Console.WriteLine("Zip0=" + Zip0);
            System.Console.WriteLine("Phone0=" + Phone0);
            System.Console.WriteLine("Fax0=" + Fax0);
        }
    }
}
