using System;
using System.Data;

namespace DECMaster
{
    /// <summary>
    /// Summary description for DPSNOptions
    /// </summary>
    public class DPSNOptions
    {
        int    EntryID0;
        string PSNOptID0;
        string RecordID0;
        bool   Remove0;
        bool   Mixture0;
        bool   Solution0;
        bool   Waste0;
        bool   Salvage0; 
        bool   Molten0;
    
        /// <summary>
        /// Default Constructor of class.
        /// </summary>
        public DPSNOptions()
        { 
           EntryID0  = 0;
           PSNOptID0 = "0";
           RecordID0 = "0";
           Mixture0  = false;
           Solution0 = false;
           Waste0    = false;
           Salvage0  = false;
           Molten0   = false;    
        }
        /// <summary>
        /// Constructor of class; assumes data row passed is in Active DT.
        /// </summary>
        public DPSNOptions(DataRow DR0)
        { 
           // The row must have the PSNOptID, RecordID, Mixture, Solution, Waste, Salvage and
           // Molten columns. A DBNull flag reads as "" and becomes false.
           EntryID0  = 0;
           PSNOptID0 = DR0["PSNOptID"].ToString();
           RecordID0 = DR0["RecordID"].ToString();
           Remove0   = false;
           Mixture0  = ToBoolean(DR0["Mixture"].ToString());
           Solution0 = ToBoolean(DR0["Solution"].ToString());
           Waste0    = ToBoolean(DR0["Waste"].ToString());
           Salvage0  = ToBoolean(DR0["Salvage"].ToString());
           Molten0   = ToBoolean(DR0["Molten"].ToString());
        }
        
        /// <summary>
        /// Copy values in the From0 to this object.
        /// </summary>
        public void Copy(DPSNOptions From0)
        { 
           // EntryID is reset to 0 rather than copied. The removal flag is not copied and keeps
           // its current value.
           EntryID0  = 0;
           PSNOptID0 = From0.GetPSNOptID();
           RecordID0 = From0.GetRecordID();
           Mixture0  = From0.GetMixture();
           Solution0 = From0.GetSolution();
           Waste0    = From0.GetWaste();
           Salvage0  = From0.GetSalvage();
           Molten0   = From0.GetMolten();
        }
        
        /// <summary>
        /// Converts "0" or "1" to true or false.
        /// </summary>
        public bool ToBoolean(string S0)
        {
           try
           {
              // Any integer of 1 or more counts as true, e.g. "2". "0", negative numbers, "",
              // "True" and "False" all give false; the text forms give false because int.Parse
              // throws and the catch returns false.
              if(int.Parse(S0)>=1)
                 return true;
              else
                 return false;
           }
           catch(Exception Ex) // Error produced when convert "False" or "True"
           {
              Ex.ToString();
              return false;
           }
        } 
        
        /// <summary>
        /// Convert True to "1" and False to "0".
        /// </summary>
        public string ToString(bool B0)
        {
           // This is an overload taking a bool, not an override of object.ToString. It produces
           // the "1"/"0" form that ToBoolean reads back.
           if(B0)
              return "1";
           else
              return "0";
        }
        
        public int GetEntryID()
        {
           return EntryID0;
        }
        public string GetPSNOptID()
        {
           return PSNOptID0;
        }
        public string GetRecordID()
        {
           return RecordID0;
        }
        public bool GetRemoval()
        {
           return Remove0;
        }
        public bool GetMixture()
        {
           return Mixture0;
        }
        public bool GetSolution()
        {
           return Solution0;
        }
        public bool GetWaste()
        {
           return Waste0;
        }
        public bool GetSalvage()
        {
           return Salvage0;
        }
        public bool GetMolten()
        {
           return Molten0;
        }
        
        /// <summary>
        /// Set Entry id.
        /// </summary>
        /// <param name="EID">New Entry ID.</param>
        public void SetEntryID(int EID)
        {
           EntryID0 = EID;
        }
        /// <summary>
        /// Set Record to new RecordID0.
        /// </summary>
        /// <param name="RecordID">The new Record ID.</param>
        public void SetRecordID(string RecordID)
        {
           RecordID0 = RecordID;
        }
        /// <summary>
        /// Set removed to true.
        /// </summary>
        public void SetRemoval()
        {
           // Removal is one-way: no member of this class clears it again.
           Remove0 = true;
        }
        /// <summary>
        /// Set Mixture to new setting.
        /// </summary>
        /// <param name="Mixture">The new setting.</param>
        public void SetMixture(bool Mixture)
        {
           Mixture0 = Mixture;
        }
        /// <summary>
        /// Set Solution to new setting.
        /// </summary>
        /// <param name="Solution">The new setting.</param>
        public void SetSolution(bool Solution)
        {
           Solution0 = Solution;
        }
        /// <summary>
        /// Set Waste to new setting.
        /// </summary>
        /// <param name="Waste">The new setting.</param>
        public void SetWaste(bool Waste)
        {
           Waste0 = Waste;
        }
        /// <summary>
        /// Set Salvage to new setting.
        /// </summary>
        /// <param name="Salvage">The new setting.</param>
        public void SetSalvage(bool Salvage)
        {
           Salvage0 = Salvage;
        }
        /// <summary>
        /// Set Molten to new setting.
        /// </summary>
        /// <param name="Molten">The new setting.</param>
        public void SetMolten(bool Molten)
        {
           Molten0 = Molten;
        }
    }
}
