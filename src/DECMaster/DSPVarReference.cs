using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace DECMaster
{
  // SP/VAR Reference form
  public class DSPVarReference : System.Windows.Forms.UserControl
{
	
// Array list of the special provisions selected in the DG list
private ArrayList SPList;
private ArrayList STVar;
private ArrayList OPVar;

private DGL DGL0;
private DParent DP0;
private System.Resources.ResourceManager RM0;

// Reference back to main form
private MainForm MF0;

// Constructor
public DSPVarReference(MainForm MF)
{
	// This call is required by the Windows Form Designer.
	InitializeComponent();
	
	// Stylize the control for better updating
	SetStyle(ControlStyles.UserPaint, true);
	SetStyle(ControlStyles.AllPaintingInWmPaint, true);
	SetStyle(ControlStyles.DoubleBuffer, true);
	SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

	// Load resource manager to fetch images
	RM0 = new ResourceManager("DECMaster.DECMasterArt", Assembly.GetExecutingAssembly());
	
	// Get form control reference
	MF0 = MF;
}

// Constructor for UserControl creation in Visual Studio designer
public DSPVarReference()
{
	// This call is required by the Windows Form Designer.
	InitializeComponent();

	// Stylize the control for better updating
	SetStyle(ControlStyles.UserPaint, true);
	SetStyle(ControlStyles.AllPaintingInWmPaint, true);
	SetStyle(ControlStyles.DoubleBuffer, true);
	SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

	// Load resource manager to fetch images
	RM0 = new ResourceManager("DECMaster.DECMasterArt", Assembly.GetExecutingAssembly());

	// Get form control reference
	MF0 = (MainForm) ParentForm;
}

protected override CreateParams CreateParams
{
	get
	{
		CreateParams CP = base.CreateParams;
		// WS_EX_COMPOSITED paints the control and its children together in one off-screen pass,
		// which reduces flicker when resizing.
		CP.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
		return CP;
	}
}

public void SetMainForm(MainForm MF)
{
	MF0 = MF;
}

// Init tree nodes based upon a single reference in the DG
// for a specific editing purpose - this assumes the DG is loaded
public void InitTreeNodes(DGL DGLX, DParent DPX)
{
	// Clear the reference window control to start
	VarText.Text = "";
	
	// Reference to the DGL and Dparent processing back classes
	DGL0 = DGLX;
	DP0 = DPX;

	// Set the background of the text control to white for consistency
	VarText.BackColor = Color.White;

	// Set the string array lists to default
	// State/Operator variations are not filled per the specific reference
	// (like the special)
	STVar = new ArrayList();
	OPVar = new ArrayList();
	SPList = new ArrayList();

	// Get the list of variations from the DG table for this PISN
	DataRow[] DTR0 = DGL0.GetPIVarSelect(DPX.GetPIList());
	string VList = "";
	int m;

	// The VCodeList values from every matching row are joined into one comma list. FillVarLists
	// removes codes repeated across rows.
	for(m=0; m<DTR0.Length; m++)
	{
		VList += DTR0[m]["VCodeList"].ToString();
		if((DTR0.Length > 1) && (m != (DTR0.Length-1)))
			VList += ",";
	}
	FillVarLists(VList);

	// Get the list of SP's that are selected on the DG list
	string SPString = ReturnSPSelected(DPX,DGLX);
	FillSPList(SPString);

	// Populate the trees - clear the list first
	foreach(TreeNode RootNode in VarTree.Nodes)
	{
		// The roots must be emptied before refilling. Otherwise repeated calls add duplicate
		// nodes, and AddVarNodes would treat an old node as its first group.
		if(RootNode.Text == "State Variations")	
			RootNode.Nodes.Clear();

		if(RootNode.Text == "Operator Variations")	
			RootNode.Nodes.Clear();

		if(RootNode.Text == "Special Provisions")	
			RootNode.Nodes.Clear();
	}

	// Create an array of string objects that represent the compliance code
	// they will be the value of the tag in the Tree View node
	foreach(TreeNode RootNode in VarTree.Nodes)
	{
		if(RootNode.Text == "State Variations")	
			AddVarNodes(STVar,RootNode);

		if(RootNode.Text == "Operator Variations")	
			AddVarNodes(OPVar,RootNode);

		if(RootNode.Text == "Special Provisions")	
			AddNodes(SPList,RootNode);
	}
}

// Function to initialize tree based upon the database and not
// the direct selection of a specific reference - this should
// be the same as the above function, w/o checking individual references

public void InitTreeNodes(DGL DGLX)
{
	// Reference to the DGL processing back class
	DGL0 = DGLX;

	// Set the background of the text control to white for consistency
	VarText.BackColor = Color.White;

	// Set the string array lists to default
	STVar = new ArrayList();
	OPVar = new ArrayList();
	SPList = new ArrayList();

	// The return value is not used.
	DGL0.GetPIVarAll();

	// Fill the lists with all the variations and special provisions
	string VList = ReturnVarAll(DGLX);
	FillVarLists(VList);

	string SPString = ReturnSPAll(DGLX);
	FillSPList(SPString);

	// Populate the trees - clear the list first
	foreach(TreeNode RootNode in VarTree.Nodes)
	{
		if(RootNode.Text == "State Variations")	
			RootNode.Nodes.Clear();

		if(RootNode.Text == "Operator Variations")	
			RootNode.Nodes.Clear();

		if(RootNode.Text == "Special Provisions")	
			RootNode.Nodes.Clear();
	}

	// Create an array of string objects that represent the compliance code
	// they will be the value of the tag in the Tree View node
	foreach(TreeNode RootNode in VarTree.Nodes)
	{
		if(RootNode.Text == "State Variations")	
			AddVarNodes(STVar,RootNode);

		if(RootNode.Text == "Operator Variations")	
			AddVarNodes(OPVar,RootNode);

		if(RootNode.Text == "Special Provisions")	
			AddNodes(SPList,RootNode);
	}
}


private void AddNodes(ArrayList AR0, TreeNode T0)
{
	// Function to add tree nodes of a non-state/operator variation variety
	for(int i=0; i<AR0.Count; i++)
	{
		// Add the node, with its special choice cod as the tag, if it is not already there
		if(AR0[i].ToString().Trim().Length > 0)
			T0.Nodes.Add(AR0[i].ToString());
	}
}

private void AddVarNodes(ArrayList AR0, TreeNode T0)
{
	// Function to create strings representing the state/operator
	// variation and then the single character variation choice
	// I do this as it is the simplest way to handle a the state/operator
	// varation/authority list - create a clean string nd not custom
	// class object for the nodes
	string VCompare = "";
	string VCompare0 = "";
	TreeNode T1 = T0;

	// Go through the whole list to get the Name/Code string tags
	for(int i=0; i<AR0.Count; i++)
	{
		// Entries are grouped by the text before the first '-'. This works only because
		// FillVarLists sorts the list, which puts equal prefixes next to each other. An unsorted
		// list would give a prefix that appears again later a second group node.
		VCompare = AR0[i].ToString().Split('-')[0];
		if(i > 0)
			VCompare0 = AR0[i-1].ToString().Split('-')[0];

		// If the list is just starting to add, create the first node under the root
		else
		{
			// The first entry always opens the first group. Nodes[0] is that new group only
			// because InitTreeNodes clears the root before calling this.
			T0.Nodes.Add(RetrieveName(VCompare));
			T1 = (TreeNode) T0.Nodes[0];
		}

		// If the first chars are different, and the first chars in the guy before ar idfferent
		// Add a new root node for them
		if((VCompare != VCompare0) && (VCompare0.Length > 0))
		{
			T0.Nodes.Add(RetrieveName(VCompare));
			// Groups are appended in order, so the node after the current group is the one just
			// added.
			T1 = T1.NextNode;
		}

		// Each leaf keeps its full code text (for example "TF-1"). RetrieveVar looks the leaf up
		// by that text when it is selected.
		T1.Nodes.Add(AR0[i].ToString());
	}
}

private void VarTreeAfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
{
	// Function to run when a tree node is selected
	// Add text to the text viewing window of the info for the direct state/operator
	// variation expection or special provision selected
	
	if(e.Action == TreeViewAction.ByMouse)
	{
		// Only do this if the node is not the root for which the text is always
		// see if the FullPath has two entities
		if(e.Node.FullPath.IndexOf("\\") != -1)
		{
			// Variation leaves sit two levels below the root. Their parent is a group node, and
			// the group's FullPath includes the root's text.
			if((e.Node.Parent.FullPath.IndexOf("State Variations") != -1) || (e.Node.Parent.FullPath.IndexOf("Operator Variations") != -1))
			{
				// State/Oper Variation section				

				// Fetch the text for this variation
				string VText = RetrieveVar(e.Node.Text);

				// Check if there is an image tag, otherwise the text is shown as is
				if(VText.IndexOf("|") == -1)
				{
					// It's a simple thme just set the text
					VarText.Clear();
					VarText.Text = VText;
				}
				else
				{
					// Remove the image tag from the reference
					VarText.Clear();

					// It's a reference to an image graphic
					// Get the image by GetObject just like a material or description from the EF
					Image I0 = (Image) RM0.GetObject(VText.Replace("|","").Replace(".png",""));

					// Convert to a bitmap and send to the clipboard
					Bitmap BI0 = new Bitmap(I0);
					// A RichTextBox has no direct image insert, so the bitmap goes in through the
					// clipboard. This replaces whatever the user had on the clipboard.
					Clipboard.SetDataObject(BI0);

					// Allow paste into a read-only field by turning off the chars
					VarText.ReadOnly = false;
					VarText.Paste(); // Copy the image in
					VarText.ReadOnly = true;
				}
			}

			// Special provisions sit directly under their root, so the parent's path is exactly
			// the root's text.
			if(e.Node.Parent.FullPath == "Special Provisions")
			{
				VarText.Text = RetrieveSP(e.Node.Text);
			}
		}
		else
			VarText.Text = "";
	}
}

public string RetrieveVar(string Var0)
{
	// Retrieve the text for a variation
	DataRow[] DR0 = DGL0.GetVariations(Var0);
	if(DR0.Length == 0)
	{
		// When no row is found, a 5- or 6-character code gets the referral text. Any other length
		// gets an empty string.
		if((Var0.Length == 6) || (Var0.Length == 5))
			return("Please see the IATA regulations.");
		else
			return "";
	}
	else
		return DR0[0]["VText"].ToString();
}
public string RetrieveSP(string SP0)
{
	// Retrieve the text for a SP
	DataRow[] DR0 = DGL0.GetSP(SP0);
	if(DR0.Length == 0)
	{
		return("Please refer to the IATA regulations for more details.");
	}
	else
		return DR0[0]["SPText"].ToString();
}

public string RetrieveName(string VCode0)
{
	// Retrieve the name for a variation code
	DataRow[] DR0 = DGL0.GetVName(VCode0);
	if(DR0.Length == 0)
	{
		return "(" + VCode0 + ") Unknown";
	}
	else
		return "(" + VCode0 + ") " + DR0[0]["VName"].ToString();
}

public void FillVarLists(string VList0)
{
	// Function to separate the big list of Variations into group
	// string arrays in an array list for order with duplicates

	// Can't do anything if the list is empty
	if(VList0.Length == 0)
		return;

	// Put the Variation list in a string array
	string[] AList = VList0.Split(',');

	// Now, for each in the list, populate the state/operator
	// variation array lists
	for(int i=0; i<AList.Length; i++)
	{
		// Split the auth code from the variation 
		// TF-1 or TF-1-HW

		string[] VE = AList[i].Split('-');
		String[] MC;

		// Double check for coding error
		if(VE.Length == 2)
		{
			// Check for multiple... sub third char for grouped letters
			if(VE[1].IndexOf("/") != -1)
			{
				// Slash-grouped choices are expanded into one entry each: "TF-1/2" becomes "TF-1"
				// and "TF-2".
				MC = VE[1].Split('/');
					
				// Load up the appropriate AR
				for(int j=0; j<MC.Length; j++)
				{
					// A two-character authority code goes to the operator list and a
					// three-character one to the state list. Any other length is dropped.
					if(VE[0].Length == 2)
					{
						if(!CheckExists(OPVar,VE[0].Trim() + "-" + MC[j]))
							OPVar.Add(VE[0].Trim() + "-" + MC[j]);
					}
					if(VE[0].Length == 3)
					{
						if(!CheckExists(STVar,VE[0].Trim() + "-"  + MC[j]))
							STVar.Add(VE[0].Trim() + "-"  + MC[j]);
					}
				}
			}
			else
			{
				if(VE[0].Trim().Length == 2)
				{
					if(!CheckExists(OPVar,VE[0].Trim() + "-" + VE[1]))
						OPVar.Add(VE[0].Trim() + "-" + VE[1]);
				}
				if(VE[0].Length == 3)
				{
					if(!CheckExists(STVar,VE[0].Trim() + "-"  + VE[1]))
						STVar.Add(VE[0].Trim() + "-"  + VE[1]);
				}
			}
		}
	}

	// Sort the arrays to make sure they have a nice alpha sort
	OPVar.Sort();
	STVar.Sort();
}

public bool CheckExists(ArrayList AR0, string S0)
{
	// Function to see that a string is not already in the AR0 list of strings

	// Loop through all the strings
	foreach(string SList in AR0)
	{
		if(S0 == SList)
			return true;
	}

	// No strings match
	return false;
}

public void FillSPList(string SPS0)
{
	// Function to separate the big list of Special Provisions into
	// the special provision array list

	// Put the Special Provision list in a string array
	string[] AList = SPS0.Split(',');

	// Now, for each in the list, populate the special
	// provision array list
	// An empty list splits into one empty item, which is no provision.
	for(int i=0; i<AList.Length; i++)
	{
		if(AList[i].Trim().Length > 0)
			SPList.Add(AList[i].Trim());
	}

	// Sort the SPList
	SPList.Sort();
}

public void PrintArrayList(ArrayList AR0)
{
	// Print the string in the array list to the console window
	for(int i=0; i<AR0.Count; i++)
		Console.WriteLine(AR0[i].ToString());
}
public string GetSPVarString()
{
	// Function to return a properly formatted string with the list of
	// spec provisions and state/operator variations

	// Add in the Spec Provisions first
	System.Text.StringBuilder SB0 = new System.Text.StringBuilder();

	// With nothing to list, no lead sentence or trailer is produced at all.
	if((SPList.Count == 0) && (STVar.Count == 0) && (OPVar.Count == 0))
		return "";

	// Add the lead sentence
	SB0.Append("Applicable Special Provisions and" + System.Environment.NewLine);
	SB0.Append("State/Operator Varations for this shipment.");

	// Add the Special Provisions first
	if(SPList.Count > 0)
	{
		SB0.Append(System.Environment.NewLine + System.Environment.NewLine + "Special Provisions:" + System.Environment.NewLine);
		for(int i=0; i< SPList.Count; i++)
		{
			string SP0 = (string) SPList[i];
			SB0.Append(SP0);
			if((SPList.Count > 1) && (i != (SPList.Count-1)))
				SB0.Append(", ");
		}
	}

	// Add the State/Operator Variations
	// Then the STVar
	if(STVar.Count > 0)
	{
		SB0.Append(System.Environment.NewLine + System.Environment.NewLine + "State Variations:" + System.Environment.NewLine);
		for(int i=0; i< STVar.Count; i++)
		{
			string SP0 = (string)STVar[i];
			SB0.Append(SP0);
			if((STVar.Count > 1) && (i != (STVar.Count - 1)))
				SB0.Append(", ");
		}
	}

	// Then the OPVar
	if(OPVar.Count > 0)
	{
		SB0.Append(System.Environment.NewLine + System.Environment.NewLine + "Operator Variations:" + System.Environment.NewLine);
		for(int i=0; i< OPVar.Count; i++)
		{
			string SP0 = (string)OPVar[i];
			SB0.Append(SP0);
			if((OPVar.Count > 1) && (i != (OPVar.Count - 1)))
				SB0.Append(", ");
		}
	}

	// Add the Visual Tutorial sentence
	SB0.Append(System.Environment.NewLine + System.Environment.NewLine + "Check the SP/Var Reference (F5) for more information.");

	return SB0.ToString();

}

// Return the selected operator variation from a list
// that may be located in the DG list
public static string ReturnSelectedOPVar(DGL DGL1, string PI0, string OpVar0)
{
	// Get the list of variations from the DG table for this PISN
	DataRow[] DTR0 = DGL1.GetPIVar(PI0);
	if(DTR0.Length == 0)
		return "";

	// Get the variation list from the variations
	string VList = DTR0[0]["VCodeList"].ToString();

	// Find the entry that matches the OperVar
	if(VList.IndexOf(OpVar0 + "-") != -1)
	{
		string[] VL = VList.Split(',');

		// Search through the elements for selected element
		for(int i=0; i<VL.Length; i++)
		{
			if(VL[i].IndexOf(OpVar0 + "-") != -1)
			{
				return VL[i];
			}
		}
	}
	return "";
}

// Return the list of selected special provisions in the DGList by searching 
// all the DGList entries that are listed in the EF
public static string ReturnSPSelected(DParent DPX, DGL DGLX)
{	
	ArrayList AR1 = DPX.GetDGEntryArray();

	DChild DC0;
	DataRow[] DTR0;
	string SPRef = "";

	// Loop through each element in the DGList
	for(int i=0; i<AR1.Count; i++)
	{
		DC0 = (DChild) AR1[i];

		// Get the list of elements
		DTR0 = DGLX.GetDGL(DC0.GetUNID(),DC0.GetPSN());

		// Check that there are some line items by the unid/psn index and
		// that the field in the DG list is not empty
		if((DTR0.Length > 0) && (DTR0[0]["ColumnM"].ToString().Trim().Length > 0))
		{
			string[] VList = new string[0];

			if(DTR0[0]["ColumnM"].ToString().Trim().Length > 0)
				VList = DTR0[0]["ColumnM"].ToString().Split(',');

			//  Add each special provisions into the string list unless it is already there
			for(int j=0; j<VList.Length; j++)
			{
				// Each code is checked by searching for it followed by a comma, and is appended
				// with a trailing comma. The last comma is trimmed on return.
				if(SPRef.IndexOf(VList[j].Trim() + ",") == -1)
					SPRef += VList[j].Trim() + ",";
			}
		}
	}
	return SPRef.TrimEnd(',');
}

// Return the list of all SP's as a comma separated string
public static string ReturnSPAll(DGL DGLX)
{
	// Return the list of all special provisions from the DGL
	System.Text.StringBuilder VString = new System.Text.StringBuilder();

	string VVal;

	DataRow[] RVar = DGLX.GetSPAll();
	for(int i=0; i<RVar.Length; i++)
	{
		// The cast requires SPCode to be non-null in every row; a DBNull value makes it throw.
		VVal = (string) RVar[i]["SPCode"];
		VString.Append(VVal.Trim()).Append(",");
	}

	return VString.ToString().TrimEnd(',');
}

// Return the list of all variations as a comma separated string
public static string ReturnVarAll(DGL DGLX)
{
	// Return the list of all variations from the DGL
	// get the allv variations
	System.Text.StringBuilder VString = new System.Text.StringBuilder();

	string VVal;

	DataRow[] RVar = DGLX.GetVariationsAll();
	for(int i=0; i<RVar.Length; i++)
	{
		// The same rule applies to VCode here.
		VVal = (string) RVar[i]["VCode"];
		VString.Append(VVal.Trim()).Append(",");
	}

	return VString.ToString().TrimEnd(',');
}
#region Component Designer generated code
protected override void Dispose( bool disposing )
{
	if( disposing )
	{
		if (components != null)
		{
			components.Dispose();
		}
	}
	base.Dispose( disposing );
}
#endregion


// Components of the form
private System.Windows.Forms.GroupBox DGBox0;
private System.ComponentModel.IContainer components;
private System.Windows.Forms.RichTextBox VarText;
private System.Windows.Forms.TreeView VarTree;
private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

// Initialize component where we add all the components
private void InitializeComponent()
{
	System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Operator Variations");
	System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("State Variations");
	System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Special Provisions");
	this.DGBox0 = new System.Windows.Forms.GroupBox();
	this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
	this.VarTree = new System.Windows.Forms.TreeView();
	this.VarText = new System.Windows.Forms.RichTextBox();
	this.DGBox0.SuspendLayout();
	this.tableLayoutPanel1.SuspendLayout();
	this.SuspendLayout();
	// 
	// DGBox0
	// 
	this.DGBox0.AutoSize = true;
	this.DGBox0.Controls.Add(this.tableLayoutPanel1);
	this.DGBox0.Dock = System.Windows.Forms.DockStyle.Fill;
	this.DGBox0.Location = new System.Drawing.Point(0, 0);
	this.DGBox0.Name = "DGBox0";
	this.DGBox0.Size = new System.Drawing.Size(822, 501);
	this.DGBox0.TabIndex = 0;
	this.DGBox0.TabStop = false;
	this.DGBox0.Text = "Special Provision and Variation Reference";
	// 
	// tableLayoutPanel1
	// 
	this.tableLayoutPanel1.AutoSize = true;
	this.tableLayoutPanel1.ColumnCount = 4;
	this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
	this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
	this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
	this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
	this.tableLayoutPanel1.Controls.Add(this.VarTree, 0, 0);
	this.tableLayoutPanel1.Controls.Add(this.VarText, 1, 0);
	this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
	this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
	this.tableLayoutPanel1.Name = "tableLayoutPanel1";
	this.tableLayoutPanel1.RowCount = 2;
	this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
	this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
	this.tableLayoutPanel1.Size = new System.Drawing.Size(816, 482);
	this.tableLayoutPanel1.TabIndex = 0;
	// 
	// VarTree
	// 
	this.VarTree.Dock = System.Windows.Forms.DockStyle.Fill;
	this.VarTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.VarTree.Location = new System.Drawing.Point(3, 3);
	this.VarTree.Name = "VarTree";
	treeNode1.Name = "Operator Variations";
	treeNode1.Text = "Operator Variations";
	treeNode2.Name = "State Variations";
	treeNode2.Text = "State Variations";
	treeNode3.Name = "Special Provisions";
	treeNode3.Text = "Special Provisions";
	this.VarTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
	this.tableLayoutPanel1.SetRowSpan(this.VarTree, 2);
	this.VarTree.Size = new System.Drawing.Size(198, 476);
	this.VarTree.TabIndex = 0;
	this.VarTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.VarTreeAfterSelect);
	// 
	// VarText
	// 
	this.tableLayoutPanel1.SetColumnSpan(this.VarText, 3);
	this.VarText.Dock = System.Windows.Forms.DockStyle.Fill;
	this.VarText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.VarText.Location = new System.Drawing.Point(207, 3);
	this.VarText.Name = "VarText";
	this.VarText.ReadOnly = true;
	this.tableLayoutPanel1.SetRowSpan(this.VarText, 2);
	this.VarText.Size = new System.Drawing.Size(606, 476);
	this.VarText.TabIndex = 1;
	this.VarText.Text = "";
	this.VarText.WordWrap = false;
	// 
	// DSPVarReference
	// 
	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	this.AutoSize = true;
	this.BackColor = System.Drawing.Color.Transparent;
	this.BackgroundImage = DECMasterArt.DecMasterBack;
	this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
	this.Controls.Add(this.DGBox0);
	this.DoubleBuffered = true;
	this.Name = "DSPVarReference";
	this.Size = new System.Drawing.Size(822, 501);
	this.DGBox0.ResumeLayout(false);
	this.DGBox0.PerformLayout();
	this.tableLayoutPanel1.ResumeLayout(false);
	this.ResumeLayout(false);
	this.PerformLayout();

}
}
}
