/*
 * Fills the ENI description held by an adapter node of the configuration tree, using the slave,
 * FMMU, sync manager and PDO data already attached to that node. Every descriptor object here
 * carries parallel Content.Name, Content.Value and Content.Count arrays. The method walks each
 * Name array, matches names as strings, and writes Value and Count at the same index. Control
 * descends from the top-level names into the Master, Cyclic and ProcessImage sections, and creates
 * new child objects for the startup commands, the cyclic frame and the process image before
 * reading their own Name lists. The tree selection and the MAC address text box are read directly
 * from this control, and the node's ENIInit flag is the only state carried between calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace EtherCATClassLibrary
{
	internal partial class ECATUCTabMaster : UserControl
	{
		/// <summary>
		/// Fills the selected adapter node's export configuration: adapter info, twelve fixed
		/// startup commands, one cyclic frame with two commands, and the input and output
		/// variables. It only acts when the selected node is an EtherCATNode_NIC, and it runs once
		/// per node because ENIInit is set at the very end. If an exception escapes partway
		/// through, ENIInit stays false, so a later call runs the whole fill again and the Count
		/// fields that use ++ or += are raised a second time.
		/// </summary>
		public void ENIExportInit()
		{
			Type m_nodeType;

			// A tree node must be selected; this line dereferences SelectedNode without a check.
			m_nodeType = m_TreeView.SelectedNode.GetType();

			// The exact runtime type name is compared, so a class derived from EtherCATNode_NIC
			// does not pass this check.
			if("EtherCATNode_NIC" != m_nodeType.Name)
				return;

			// The as-cast relies on the type-name test above. Its result is dereferenced at once,
			// with no null check, both for ENIInit and for every section below.
			EtherCATNode_NIC m_nicNode = m_TreeView.SelectedNode as EtherCATNode_NIC;

			// This guard is what keeps the incrementing Count updates below from being applied
			// twice to the same node.
			if (m_nicNode.ENIInit)
				return; //already done

			// content is one scratch variable reused at every nesting level. Each inner loop
			// overwrites it, so a test on an outer-level name must be made before descending, as
			// the if/else chains here do. The outer loop reloads it from Name at the top of each
			// pass.
			string content;
			// Each section is handled only if its name appears in Content.Name. The names are
			// matched case-sensitively, and any name not listed here is left untouched.
			for (int m_contentCount = 0; m_contentCount < m_nicNode.ENI.EtherCATConfig.Content.Name.Length; m_contentCount++)
			{
				// Reloading here is what lets the next top-level test see a top-level name again
				// after the inner loops have left an inner name in content.
				content = m_nicNode.ENI.EtherCATConfig.Content.Name[m_contentCount];

				// Master is the only top-level section whose own entry in
				// EtherCATConfig.Content.Count is left as it was; Cyclic and ProcessImage each
				// raise theirs by one. Inside Master only Info and InitCmds are handled, and other
				// Master names keep their existing values.
				if (content.Equals("Master"))
				{
					// This walks the Master object's own Name list, so Master.Content must already
					// exist on the node's ENI object. Unlike the commands, the cyclic block and
					// the process image, the Master object is never recreated here.
					for (int m_masterCount = 0; m_masterCount < m_nicNode.ENI.EtherCATConfig.Master.Content.Name.Length; m_masterCount++)
					{
						content = m_nicNode.ENI.EtherCATConfig.Master.Content.Name[m_masterCount];
						// The two handled Master entries are treated differently. Info edits the
						// existing Info object in place, while InitCmds throws away the command
						// array and builds a new one.
						if (content.Equals("Info"))
						{
							// The Info count is raised on every pass through this loop, so it
							// depends on the ENIInit guard to stay correct.
							m_nicNode.ENI.EtherCATConfig.Master.Content.Count[m_masterCount]++;
							// Only the Value entries of the four known Info fields are written.
							// The Info field counts are never touched here, so whatever counts
							// Info.Content already holds stay as they are.
							for (int j = 0; j < m_nicNode.ENI.EtherCATConfig.Master.Info.Content.Name.Length; j++)
							{
								content = m_nicNode.ENI.EtherCATConfig.Master.Info.Content.Name[j];

								if (content.Equals("Name"))
								{
									// Name takes the adapter description stored on the node, not
									// any text from the form.
									m_nicNode.ENI.EtherCATConfig.Master.Info.Content.Value[j] = m_nicNode.m_nicDescription;
								}
								else if (content.Equals("Destination"))
								{
									// Six bytes of 0xff is the Ethernet broadcast address.
									m_nicNode.ENI.EtherCATConfig.Master.Info.Content.Value[j] = "ffffffffffff";
								}
								else if (content.Equals("Source"))
								{
									// The MAC text box value is normalised by trimming, removing
									// inner spaces and lowercasing, so "00 1A 2B 3C 4D 5E" becomes
									// "001a2b3c4d5e". Other separators such as '-' or ':' are kept
									// as typed.
									m_nicNode.ENI.EtherCATConfig.Master.Info.Content.Value[j] = tb_MACAddress.Text.Trim().Replace(" ", "").ToLower();
								}
								else if (content.Equals("EtherType"))
								{
									// EtherType is a constant string and, like Destination, does
									// not depend on the adapter or on the form.
									m_nicNode.ENI.EtherCATConfig.Master.Info.Content.Value[j] = "a488";
								}
							}
						}
						else if (content.Equals("InitCmds"))
						{
							// Any previous InitCmd array is replaced here. The count written just
							// below must stay equal to the array length of 12.
							m_nicNode.ENI.EtherCATConfig.Master.InitCmd = new ENIFile.ECatCmdTypeS[12];
							// Assigning 12 instead of incrementing keeps this entry stable if the
							// fill runs again, unlike the Info entry above, whose count grows by
							// one on each pass.
							m_nicNode.ENI.EtherCATConfig.Master.Content.Count[m_masterCount] = 12;
							// The commands are written in index order, and each index gets its own
							// fixed set of values. To add a command, the array size, the count and
							// this loop bound must all change together.
							for (int m_InitCmdCount = 0; m_InitCmdCount < 12; m_InitCmdCount++)
							{
								// The loops below read Content.Name from this object at once, so
								// the ECatCmdTypeS constructor must supply Content with Name,
								// Value and Count arrays of matching length. The Value and Count
								// arrays are indexed with the same j as Name, so a shorter array
								// throws IndexOutOfRangeException.
								m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount] = new ENIFile.ECatCmdTypeS();

								// All twelve branches share one shape: walk the command's field
								// names and write a fixed value for each known field. Commands 0
								// and 1 are identical. The others differ in the Comment text, in
								// the Cmd, Ado, Data or DataLength and Retries values, and, for
								// command 5 only, in the transition list.
								if (0 == m_InitCmdCount)
								{
									// The fields are taken from the new command object's own
									// Content.Name list. A field name that is not in that list is
									// never written, even though a branch exists for it.
									for (int j = 0; j < m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name.Length; j++)
									{
										// Field order comes from the command's own Name list, not
										// from the order of the branches below, so reordering
										// these branches does not change the result.
										content = m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name[j];

										if (content.Equals("Transition"))
										{
											// Transition is stored in its own array rather than in
											// Content.Value. Its count still counts as one entry.
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition = new string[1];
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition[0] = "IP";
											// The command object is new on each run, so this += 1
											// starts from the constructor's count every time. It
											// does not build up across runs the way the Master
											// Info count does.
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("BeforeSlave"))
										{
											// BeforeSlave "1", Requires "cycle" and Adp "0" are
											// the same in all twelve commands. Only the fields
											// listed in the shape note above vary between indices.
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "1";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Comment"))
										{
											// Commands 0 and 1 get this same comment text and
											// identical values in every field, so the startup list
											// begins with two equal entries.
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "read slave count";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Requires"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "cycle";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Cmd"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "7";
											// Cmd is "7" only in commands 0 and 1; every later
											// command writes "8".
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Adp"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Ado"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "304";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Data"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0000";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Retries"))
										{
											// Retries is "0" only for commands 0 and 1; all the
											// others use "3".
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
									}
								}
								else if (1 == m_InitCmdCount)
								{
									// Command 1 repeats command 0 field for field. The two
									// branches are separate code, so keeping them equal means
									// editing both.
									for (int j = 0; j < m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name.Length; j++)
									{
										content = m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name[j];

										if (content.Equals("Transition"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition = new string[1];
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition[0] = "IP";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("BeforeSlave"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "1";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Comment"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "read slave count";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Requires"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "cycle";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Cmd"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "7";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Adp"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Ado"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "304";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Data"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0000";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Retries"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
									}
								}
								else if (2 == m_InitCmdCount)
								{
									// Command 2 is the first with a retry count above zero and
									// with a Data string that is not all zeros.
									for (int j = 0; j < m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name.Length; j++)
									{
										content = m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name[j];

										if (content.Equals("Transition"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition = new string[1];
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition[0] = "IP";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("BeforeSlave"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "1";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Comment"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "enable ECAT IRQ";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Requires"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "cycle";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Cmd"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "8";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Adp"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Ado"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "512";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Data"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0400";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Retries"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "3";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
									}
								}
								else if (3 == m_InitCmdCount)
								{
									// Commands 2 to 11 all use Cmd "8" and Retries "3". They
									// differ only in Comment, in Ado, and in their Data or
									// DataLength values.
									for (int j = 0; j < m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name.Length; j++)
									{
										content = m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name[j];

										if (content.Equals("Transition"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition = new string[1];
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition[0] = "IP";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("BeforeSlave"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "1";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Comment"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "clear configured addresses";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Requires"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "cycle";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Cmd"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "8";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Adp"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Ado"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "16";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Data"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0000";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Retries"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "3";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
									}
								}
								else if (4 == m_InitCmdCount)
								{
									for (int j = 0; j < m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name.Length; j++)
									{
										content = m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name[j];

										if (content.Equals("Transition"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition = new string[1];
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition[0] = "IP";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("BeforeSlave"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "1";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Comment"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "clear crc register";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Requires"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "cycle";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Cmd"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "8";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Adp"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Ado"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "768";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Data"))
										{
											// This sixteen-character Data string is the longest in
											// the list; every other Data-based command writes two
											// or four characters.
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0000000000000000";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Retries"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "3";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
									}
								}
								else if (5 == m_InitCmdCount)
								{
									// Commands 5, 6 and 7 set DataLength and have no Data branch,
									// so a "Data" name in their list keeps its constructor value.
									// The other commands have no DataLength branch, so the reverse
									// holds for them.
									for (int j = 0; j < m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name.Length; j++)
									{
										content = m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name[j];

										if (content.Equals("Transition"))
										{
											// This command applies on five transitions, unlike the
											// others, which use only "IP". The count is still
											// raised by one because it counts the Transition
											// element, not the number of strings.
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition = new string[5];
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition[0] = "IP";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition[1] = "PI";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition[2] = "BI";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition[3] = "SI";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition[4] = "OI";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("BeforeSlave"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "1";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Comment"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "clear fmmu";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Requires"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "cycle";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Cmd"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "8";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Adp"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Ado"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "1536";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("DataLength"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "256";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Retries"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "3";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
									}
								}
								else if (6 == m_InitCmdCount)
								{
									// Command 6 uses the same DataLength of "256" as command 5 but
									// only the single "IP" transition.
									for (int j = 0; j < m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name.Length; j++)
									{
										content = m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name[j];

										if (content.Equals("Transition"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition = new string[1];
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition[0] = "IP";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("BeforeSlave"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "1";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Comment"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "clear sm";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Requires"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "cycle";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Cmd"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "8";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Adp"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Ado"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "2048";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("DataLength"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "256";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Retries"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "3";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
									}
								}
								else if (7 == m_InitCmdCount)
								{
									// Command 7 is the last DataLength command, with "32". Command
									// 8 goes back to a Data value.
									for (int j = 0; j < m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name.Length; j++)
									{
										content = m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name[j];

										if (content.Equals("Transition"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition = new string[1];
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition[0] = "IP";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("BeforeSlave"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "1";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Comment"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "clear dc system time";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Requires"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "cycle";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Cmd"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "8";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Adp"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Ado"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "2320";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("DataLength"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "32";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Retries"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "3";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
									}
								}
								else if (8 == m_InitCmdCount)
								{
									// Command 8 writes a two-character Data value, as command 11
									// does.
									for (int j = 0; j < m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name.Length; j++)
									{
										content = m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name[j];

										if (content.Equals("Transition"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition = new string[1];
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition[0] = "IP";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("BeforeSlave"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "1";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Comment"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "clear dc cycle cfg";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Requires"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "cycle";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Cmd"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "8";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Adp"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Ado"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "2433";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Data"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "00";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Retries"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "3";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
									}
								}
								else if (9 == m_InitCmdCount)
								{
									for (int j = 0; j < m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name.Length; j++)
									{
										content = m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name[j];

										if (content.Equals("Transition"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition = new string[1];
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition[0] = "IP";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("BeforeSlave"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "1";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Comment"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "reset dc speed";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Requires"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "cycle";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Cmd"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "8";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Adp"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Ado"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "2352";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Data"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0010";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Retries"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "3";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
									}
								}
								else if (10 == m_InitCmdCount)
								{
									for (int j = 0; j < m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name.Length; j++)
									{
										content = m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name[j];

										if (content.Equals("Transition"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition = new string[1];
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition[0] = "IP";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("BeforeSlave"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "1";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Comment"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "configure dc filter";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Requires"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "cycle";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Cmd"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "8";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Adp"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Ado"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "2356";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Data"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "000c";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Retries"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "3";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
									}
								}
								else if (11 == m_InitCmdCount)
								{
									for (int j = 0; j < m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name.Length; j++)
									{
										content = m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Name[j];

										if (content.Equals("Transition"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition = new string[1];
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Transition[0] = "IP";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("BeforeSlave"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "1";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Comment"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "en/disable second physical address";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Requires"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "cycle";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Cmd"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "8";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Adp"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "0";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Ado"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "259";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Data"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "00";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
										else if (content.Equals("Retries"))
										{
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Value[j] = "3";
											m_nicNode.ENI.EtherCATConfig.Master.InitCmd[m_InitCmdCount].Content.Count[j] += 1;
										}
									}
								}
							}
						}
					}
				}
				else
				{
					if (content.Equals("Cyclic"))
					{
						// Unlike Master, Cyclic raises its top-level count with ++ on the
						// long-lived EtherCATConfig object, so each full run adds one to it, while
						// the cyclic block beneath is replaced.
						m_nicNode.ENI.EtherCATConfig.Content.Count[m_contentCount]++;
						// A single cyclic block holding a single frame is always produced,
						// replacing any earlier one.
						m_nicNode.ENI.EtherCATConfig.Cyclic = new ENIFile.CyclicS[1];
						// The new CyclicS must come with its own Content.Name list, which the loop
						// below reads at once. Only a "Frame" name in it is acted on; any other
						// cyclic field keeps its constructor value.
						m_nicNode.ENI.EtherCATConfig.Cyclic[0] = new ENIFile.CyclicS();

						for (int m_cyclicCount = 0; m_cyclicCount < m_nicNode.ENI.EtherCATConfig.Cyclic[0].Content.Name.Length; m_cyclicCount++)
						{
							content = m_nicNode.ENI.EtherCATConfig.Cyclic[0].Content.Name[m_cyclicCount];

							if (content.Equals("Frame"))
							{
								m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame = new ENIFile.CyclicS.FrameS[1];
								m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0] = new ENIFile.CyclicS.FrameS();
								// The Frame count is assigned rather than incremented, so it
								// always matches the one-element Frame array no matter how often
								// this runs.
								m_nicNode.ENI.EtherCATConfig.Cyclic[0].Content.Count[m_cyclicCount] = 1;

								// Inside the frame only the "Cmd" field is handled; other frame
								// fields keep their constructor values.
								for (int m_frameCount = 0; m_frameCount < m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Content.Name.Length; m_frameCount++)
								{
									content = m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Content.Name[m_frameCount];

									if (content.Equals("Cmd"))
									{
										// totalDataLen is shared by both cyclic commands. Each
										// DataLength branch resets it and then recomputes it;
										// Cmd[0]'s output total is kept in outputDataLen, which
										// places Cmd[1] in the frame.
										UInt16 totalDataLen = 0;
										UInt16 outputDataLen = 0; //for computing output data offset

										// The frame holds two commands. Cmd[0] covers the SAFEOP
										// and OP states with the outputs, and Cmd[1] covers only
										// OP with the inputs.
										m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Content.Count[m_frameCount] = 2;
										// The array length comes from the count just set, so both
										// must stay at 2 to match the Cmd[0] and Cmd[1] fills
										// below.
										m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd = new ENIFile.CyclicS.FrameS.CmdS[m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Content.Count[m_frameCount]];

										// Cmd[0] is filled completely before Cmd[1] is created.
										// This is what lets Cmd[1]'s offsets use outputDataLen
										// from Cmd[0]'s DataLength step, whatever order the names
										// come in.
										m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0] = new ENIFile.CyclicS.FrameS.CmdS();
										for (int m_command = 0; m_command < m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].Content.Name.Length; m_command++)
										{
											content = m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].Content.Name[m_command];

											if (content.Equals("State"))
											{
												// State is an array of two strings; its count is
												// assigned directly, not incremented.
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].Content.Count[m_command] = 2;
												// The two-element State array matches the count of 2
												// set just above. Cmd[1] pairs a count of 1 with a
												// one-element array.
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].State = new string[2];
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].State[0] = "SAFEOP";
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].State[1] = "OP";
											}
											else if (content.Equals("Comment"))
											{
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].Content.Count[m_command]++;
												// Both cyclic commands carry the same Comment text.
												// State, Cmd code, address, data length and offsets
												// are what set them apart.
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].Content.Value[m_command] = "cyclic cmd";
											}
											else if (content.Equals("Cmd"))
											{
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].Content.Count[m_command]++;
												// Cmd[0] writes the code "11" and Cmd[1] writes
												// "10". These are the only fixed command codes in
												// the frame.
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].Content.Value[m_command] = "11";
											}
											else if (content.Equals("Addr"))
											{
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].Content.Count[m_command]++;
												// The address comes from the first slave only, so
												// m_slavesNodeList must hold at least one slave
												// here. If that slave has several "Outputs" FMMUs,
												// the last one wins. If it has none, the count is
												// raised but no value is written.
												for (int i = 0; i < m_nicNode.m_slavesNodeList[0].m_FMMUCount; i++)
												{
													// Entries of m_FMMUList are cast to
													// drabetix.aec_FMMU_t, so an entry of any other type
													// throws InvalidCastException. The name match is
													// exact and case-sensitive, and the loop runs to
													// m_FMMUCount, which must not exceed the list's
													// length.
													if (((drabetix.aec_FMMU_t)m_nicNode.m_slavesNodeList[0].m_FMMUList[i]).name.Equals("Outputs"))
													{
														// When no FMMU matches, this assignment never runs
														// and Addr keeps whatever the new CmdS held.
														m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].Content.Value[m_command] = System.Convert.ToString(((drabetix.aec_FMMU_t)m_nicNode.m_slavesNodeList[0].m_FMMUList[i]).physical_start_address);
													}
												}
											}
											else if (content.Equals("DataLength"))
											{
												// Clearing totalDataLen makes each DataLength branch
												// sum from zero. The same variable is reused by
												// Cmd[1] afterwards.
												totalDataLen = 0;
												// All slaves in the list are summed here, unlike
												// Addr, which looks only at the first slave.
												foreach (EtherCATNode_Slave tempSlave in m_nicNode.m_slavesNodeList)
												{
													for (int i = 0; i < tempSlave.m_FMMUCount; i++)
													{
														// The size is read from sync manager index 2 once
														// for every "Outputs" FMMU a slave has. A slave with
														// two such FMMUs is counted twice, and slaves with
														// fewer than three sync managers add nothing. For
														// example, two slaves with one Outputs FMMU each and
														// default_size 4 and 6 give 10.
														if (((drabetix.aec_FMMU_t)tempSlave.m_FMMUList[i]).name.Equals("Outputs") && null != tempSlave.m_SyncMList && 3 <= tempSlave.m_SyncMList.Count)
														{
															// The sum is a UInt16. In the default unchecked
															// context it wraps past 65535 instead of throwing.
															totalDataLen += ((drabetix.aec_sync_t)tempSlave.m_SyncMList[2]).default_size;
														}
													}
												}
												// outputDataLen keeps Cmd[0]'s total because
												// Cmd[1]'s DataLength branch clears totalDataLen. If
												// Cmd[0]'s Name list has no DataLength entry,
												// outputDataLen stays 0 and Cmd[1]'s offsets come
												// out as 28.
												outputDataLen = totalDataLen;
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].Content.Count[m_command]++;
												// The computed total is written only when the first
												// slave has an "Outputs" FMMU. The count is raised
												// even when it has none.
												for (int i = 0; i < m_nicNode.m_slavesNodeList[0].m_FMMUCount; i++)
												{
													// If the first slave has several Outputs FMMUs, the
													// same total is written once per match, which leaves
													// the same value as a single write.
													if (((drabetix.aec_FMMU_t)m_nicNode.m_slavesNodeList[0].m_FMMUList[i]).name.Equals("Outputs"))
													{
														m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].Content.Value[m_command] = Convert.ToString(totalDataLen);
													}
												}
											}
											else if (content.Equals("Cnt"))
											{
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].Content.Count[m_command]++;
												// Cnt is the node's stored slave count, not the
												// number of entries in m_slavesNodeList.
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].Content.Value[m_command] = Convert.ToString(m_nicNode.m_slaveCount);
											}
											else if (content.Equals("InputOffs"))
											{
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].Content.Count[m_command] += 1;
												// Cmd[0] places its data at a fixed offset of 16 for
												// both inputs and outputs.
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].Content.Value[m_command] = "16";
											}
											else if (content.Equals("OutputOffs"))
											{
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].Content.Count[m_command] += 1;
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[0].Content.Value[m_command] = "16";
											}
										}

										// Cmd[1] is a new CmdS with its own Name list. Its fill
										// mirrors Cmd[0] but reads the Inputs FMMUs and the input
										// sync manager, and it adds its own offsets after Cmd[0]'s
										// region.
										m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1] = new ENIFile.CyclicS.FrameS.CmdS();
										for (int m_command = 0; m_command < m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1].Content.Name.Length; m_command++)
										{
											content = m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1].Content.Name[m_command];

											if (content.Equals("State"))
											{
												// A count of 1 matches the one-element State array,
												// so this command lists OP only.
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1].Content.Count[m_command] = 1;
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1].State = new string[1];
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1].State[0] = "OP";
											}
											else if (content.Equals("Comment"))
											{
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1].Content.Count[m_command]++;
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1].Content.Value[m_command] = "cyclic cmd"; ;
											}
											else if (content.Equals("Cmd"))
											{
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1].Content.Count[m_command]++;
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1].Content.Value[m_command] = "10";
											}
											else if (content.Equals("Addr"))
											{
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1].Content.Count[m_command]++;
												// Same rule as Cmd[0]'s address, but matching the
												// "Inputs" FMMU of the first slave.
												for (int i = 0; i < m_nicNode.m_slavesNodeList[0].m_FMMUCount; i++)
												{
													// When the first slave has no Inputs FMMU, the Addr
													// count has already been raised but the value stays
													// as the new CmdS set it.
													if (((drabetix.aec_FMMU_t)m_nicNode.m_slavesNodeList[0].m_FMMUList[i]).name.Equals("Inputs"))
													{
														m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1].Content.Value[m_command] = Convert.ToString(((drabetix.aec_FMMU_t)m_nicNode.m_slavesNodeList[0].m_FMMUList[i]).physical_start_address);
													}
												}
											}
											else if (content.Equals("DataLength"))
											{
												// Clearing totalDataLen here drops Cmd[0]'s sum from
												// this variable; outputDataLen still holds it for
												// the offsets further down.
												totalDataLen = 0;
												foreach (EtherCATNode_Slave tempSlave in m_nicNode.m_slavesNodeList)
												{
													for (int i = 0; i < tempSlave.m_FMMUCount; i++)
													{
														// Inputs are sized from the input sync manager,
														// index 3, with the same double counting as the
														// outputs when a slave has more than one matching
														// FMMU.
														if (((drabetix.aec_FMMU_t)tempSlave.m_FMMUList[i]).name.Equals("Inputs") && null != tempSlave.m_SyncMList && 4 <= tempSlave.m_SyncMList.Count)
														{
															// The UInt16 sum follows the same wrap rule as the
															// outputs. For example, one slave with one Inputs
															// FMMU and a fourth sync manager of default_size 8
															// adds 8, while a slave with only three sync
															// managers adds nothing even if it has an Inputs
															// FMMU.
															totalDataLen += ((drabetix.aec_sync_t)tempSlave.m_SyncMList[3]).default_size;
														}
													}
												}
												// The count is raised here even when the first slave
												// has no Inputs FMMU and the loop below writes no
												// value.
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1].Content.Count[m_command]++;
												for (int i = 0; i < m_nicNode.m_slavesNodeList[0].m_FMMUCount; i++)
												{
													if (((drabetix.aec_FMMU_t)m_nicNode.m_slavesNodeList[0].m_FMMUList[i]).name.Equals("Inputs"))
													{
														m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1].Content.Value[m_command] = Convert.ToString(totalDataLen);
													}
												}
											}
											else if (content.Equals("Cnt"))
											{
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1].Content.Count[m_command]++;
												// Cnt is the same stored slave count that Cmd[0]
												// writes, so both commands report one figure.
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1].Content.Value[m_command] = Convert.ToString(m_nicNode.m_slaveCount);
											}
											else if (content.Equals("InputOffs"))
											{
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1].Content.Count[m_command] += 1;
												// Cmd[1] starts right after Cmd[0]'s region, using
												// Cmd[0]'s output total. For example, an output
												// total of 20 bytes gives 28 + 20 = 48.
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1].Content.Value[m_command] = Convert.ToString(28+outputDataLen);
											}
											else if (content.Equals("OutputOffs"))
											{
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1].Content.Count[m_command] += 1;
												// 28 + outputDataLen is computed as an int, so this
												// offset does not wrap even when outputDataLen is
												// near its limit: 65535 gives the string 65563.
												// OutputOffs and InputOffs always get the same
												// value.
												m_nicNode.ENI.EtherCATConfig.Cyclic[0].Frame[0].Cmd[1].Content.Value[m_command] = Convert.ToString(28+outputDataLen);
											}
										}
									}
								}
							}
						}
					}
					else if (content.Equals("ProcessImage"))
					{
						// As with Cyclic, the top-level count rises once per full run, while the
						// ProcessImage object itself is replaced just below.
						m_nicNode.ENI.EtherCATConfig.Content.Count[m_contentCount]++;
						// A single process image is always produced, replacing any earlier one.
						m_nicNode.ENI.EtherCATConfig.ProcessImage = new ENIFile.ProcessImageS[1];
						m_nicNode.ENI.EtherCATConfig.ProcessImage[0] = new ENIFile.ProcessImageS();

						// Only the Inputs and Outputs names are handled. Each builds its own lists
						// from scratch, so neither side's offsets depend on the other.
						for (int m_processImageCount = 0; m_processImageCount < m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Content.Name.Length; m_processImageCount++)
						{
							content = m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Content.Name[m_processImageCount];

							if (content.Equals("Inputs"))
							{
								// This running total becomes both the length of the Variable array
								// and the Variable count, and it is also the bound used when
								// reading the three lists.
								UInt32 inPutPdoAllCount = 0;
								// The three lists run in parallel. Entry i of the name, the bit
								// size and the bit offset list all describe the same variable.
								List<string> IOName = new List<string>();
								List<UInt32> IOLength = new List<UInt32>();
								List<UInt32> IOOffs = new List<UInt32>();

								// Slaves are visited in list order, which sets the order of the
								// variables. Each slave starts again from its own BitStart rather
								// than from where the previous slave ended, so offsets need not
								// rise from one slave to the next.
								foreach (EtherCATNode_Slave tempSlave in m_nicNode.m_slavesNodeList)//for bit start 
								{
									// Slave entries are looked up by m_position, so each slave's
									// position must be a valid index into EtherCATConfig.Slave.
									// Slaves without ProcessData, or with an empty Recv BitStart,
									// contribute no inputs.
									if (m_nicNode.ENI.EtherCATConfig.Slave[tempSlave.m_position].ProcessData != null)
									{
										// Array.IndexOf returns -1 when "BitStart" is missing from
										// the names, and indexing Value with -1 throws. BitStart
										// must therefore be one of Recv's field names.
										if (!m_nicNode.ENI.EtherCATConfig.Slave[tempSlave.m_position].ProcessData.Recv.Content.Value[Array.IndexOf(m_nicNode.ENI.EtherCATConfig.Slave[tempSlave.m_position].ProcessData.Recv.Content.Name, "BitStart")].Equals(""))
										{
											// Convert.ToUInt32 throws on text that is not a
											// non-negative integer.
											UInt32 BitstartInt = Convert.ToUInt32(m_nicNode.ENI.EtherCATConfig.Slave[tempSlave.m_position].ProcessData.Recv.Content.Value[Array.IndexOf(m_nicNode.ENI.EtherCATConfig.Slave[tempSlave.m_position].ProcessData.Recv.Content.Name, "BitStart")]);

											// This count later sizes the Variable array and bounds
											// the loop that reads IOName[i]. It must equal the
											// number of list entries added below, or the read goes
											// out of range or leaves array slots empty.
											inPutPdoAllCount += (tempSlave.m_TxPdoNodeList != null ? (uint)tempSlave.m_TxPdoNodeList.Count : 0);
											// The slave's own Tx PDOs are placed first and its
											// module PDOs after them. This order decides which
											// offset each PDO receives.
											if (null != tempSlave.m_TxPdoNodeList)
											{
												foreach (EtherCATNode_PDO pdoNode in tempSlave.m_TxPdoNodeList)//get pdo name 
												{
													// A slave named "Drive1" with a PDO named "Status"
													// yields the variable name "Drive1.Status"; module
													// PDOs add the module type between the two.
													IOName.Add(tempSlave.m_slaveName + "." + pdoNode.m_xdoName);
													// m_syncSize is multiplied by 8 to turn a byte size
													// into a bit size. The offsets are packed back to
													// back from BitStart. For example, BitStart 0 with
													// PDO sizes of 2 and 4 bytes gives offsets 0 and 16,
													// and the next offset is 48.
													IOLength.Add((uint)(pdoNode.m_syncSize * 8));
													// The stored offset is taken before this PDO's size
													// is added, so each variable records where it
													// begins, not where it ends.
													IOOffs.Add(BitstartInt);

													BitstartInt += (uint)(pdoNode.m_syncSize * 8); //Next PDO Start
												}
											}

											//is there modle ?
											if (null != tempSlave.m_moduleNodeList)
											{
												// For modules the count is raised by m_TxPdoCount,
												// while the lists grow once per entry of
												// m_TxPdoNodeList. The two must be equal for the
												// Variable array to match the lists.
												foreach (EtherCATNode_Module modleNode in tempSlave.m_moduleNodeList)//get modle name and size 
												{
													// m_TxPdoNodeList is iterated without a null check,
													// so every module must have one.
													inPutPdoAllCount += modleNode.m_TxPdoCount;

													foreach (EtherCATNode_ModulePDO modlePdoNode in modleNode.m_TxPdoNodeList)//get pdo name 
													{
														// Module PDOs continue from the offset where the
														// slave's own PDOs ended. Their lengths are already
														// in bits, so they are not multiplied.
														IOName.Add(tempSlave.m_slaveName + "." + modleNode.m_moduleType + "." + modlePdoNode.m_xdoName);
														// m_bitLength is stored as it is, with no
														// byte-to-bit scaling, unlike the slave's own PDO
														// sizes.
														IOLength.Add(modlePdoNode.m_bitLength);
														IOOffs.Add(BitstartInt);

														// The next module PDO, or the next module, continues
														// from this advanced offset within the same slave.
														BitstartInt += modlePdoNode.m_bitLength; //Next PDO Start
													}
												}
											}
										}
									}
								}

								// The Inputs element is created and counted only when at least one
								// input PDO exists. With none, Inputs stays unset.
								if (0 < inPutPdoAllCount)
								{
									// The ProcessImage Inputs count is raised only here, so a
									// process image without inputs keeps that entry at its
									// constructor value.
									m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Content.Count[m_processImageCount]++;
									m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Inputs = new ENIFile.ProcessImageS.IOS();
									// Every slot from 0 to count - 1 is filled in the Variable
									// branch below, provided the Inputs Name list contains
									// "Variable". If it does not, the slots stay null.
									m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Inputs.Variable = new ENIFile.VariableTypeS[inPutPdoAllCount];

									// Of the Inputs fields only ByteSize and Variable are handled;
									// any other Inputs field keeps its constructor value.
									for (int m_inputsCount = 0; m_inputsCount < m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Inputs.Content.Name.Length; m_inputsCount++)
									{
										content = m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Inputs.Content.Name[m_inputsCount];

										if (content.Equals("ByteSize"))
										{
											m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Inputs.Content.Count[m_inputsCount]++;
											// ByteSize is fixed and does not depend on the
											// variables listed.
											m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Inputs.Content.Value[m_inputsCount] = "1536";
										}
										else if (content.Equals("Variable"))
										{
											// The count is assigned, not incremented, and it
											// drives the loop below, so it must match the length
											// of the Variable array.
											m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Inputs.Content.Count[m_inputsCount] = inPutPdoAllCount;

											// i runs up to inPutPdoAllCount and indexes both the
											// Variable array and the three lists in step, so a
											// list shorter than the count throws
											// ArgumentOutOfRangeException.
											for (int i = 0; i < m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Inputs.Content.Count[m_inputsCount]; i++)
											{
												// Each new VariableTypeS must supply its own Name
												// list, which the inner loop reads at once.
												m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Inputs.Variable[i] = new ENIFile.VariableTypeS();
												for (int j = 0; j < m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Inputs.Variable[i].Content.Name.Length; j++)
												{
													content = m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Inputs.Variable[i].Content.Name[j];

													if (content.Equals("Name"))
													{
														m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Inputs.Variable[i].Content.Count[j]++;
														// IOName[i], IOLength[i] and IOOffs[i] refer to one
														// variable because the three lists were appended
														// together, one entry each per PDO.
														m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Inputs.Variable[i].Content.Value[j] = IOName[i];
													}
													else if (content.Equals("BitSize"))
													{
														m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Inputs.Variable[i].Content.Count[j]++;
														// BitSize and BitOffs are written as the decimal
														// text of the UInt32 values. For example, a 2-byte
														// PDO at BitStart 0 gives "16" and "0".
														m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Inputs.Variable[i].Content.Value[j] = Convert.ToString(IOLength[i]);
													}
													else if (content.Equals("BitOffs"))
													{
														m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Inputs.Variable[i].Content.Count[j]++;
														m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Inputs.Variable[i].Content.Value[j] = Convert.ToString(IOOffs[i]);
													}
												}
											}
										}
									}
								}
							}
							else if (content.Equals("Outputs"))
							{
								// Outputs repeat the inputs procedure with their own new lists, so
								// output names, sizes and offsets never mix with the inputs'.
								UInt32 outputPdoAllCount = 0;
								List<string> IOName = new List<string>();
								List<UInt32> IOLength = new List<UInt32>();
								List<UInt32> IOOffs = new List<UInt32>();

								foreach (EtherCATNode_Slave tempSlave in m_nicNode.m_slavesNodeList)
								{
									// Same rules as the inputs, but using Send's BitStart together
									// with the slave's Rx PDOs and the modules' Rx PDOs.
									if (m_nicNode.ENI.EtherCATConfig.Slave[tempSlave.m_position].ProcessData != null)
									{
										// Here too, Send must contain a "BitStart" field, or the
										// -1 index throws.
										if (!m_nicNode.ENI.EtherCATConfig.Slave[tempSlave.m_position].ProcessData.Send.Content.Value[Array.IndexOf(m_nicNode.ENI.EtherCATConfig.Slave[tempSlave.m_position].ProcessData.Send.Content.Name, "BitStart")].Equals(""))
										{
											// The text has already been checked for empty above. A
											// null entry would have thrown at that Equals test
											// first, and non-numeric text throws here in
											// Convert.ToUInt32.
											UInt32 BitstartInt = Convert.ToUInt32(m_nicNode.ENI.EtherCATConfig.Slave[tempSlave.m_position].ProcessData.Send.Content.Value[Array.IndexOf(m_nicNode.ENI.EtherCATConfig.Slave[tempSlave.m_position].ProcessData.Send.Content.Name, "BitStart")]);

											// This count must equal the number of entries added to
											// the output lists, as on the inputs side.
											outputPdoAllCount += (tempSlave.m_RxPdoNodeList != null ? (uint)tempSlave.m_RxPdoNodeList.Count : 0);
											if (null != tempSlave.m_RxPdoNodeList)
											{
												// Rx PDOs feed the outputs, and they are named,
												// sized and placed exactly as the Tx PDOs are for
												// the inputs.
												foreach (EtherCATNode_PDO pdoNode in tempSlave.m_RxPdoNodeList)
												{
													IOName.Add(tempSlave.m_slaveName + "." + pdoNode.m_xdoName);
													// The same byte-to-bit rule applies: an m_syncSize
													// of 4 gives a BitSize of 32 and moves the next
													// offset on by 32.
													IOLength.Add((uint)(pdoNode.m_syncSize * 8));
													IOOffs.Add(BitstartInt);

													BitstartInt += (uint)(pdoNode.m_syncSize * 8); //Next PDO Start
												}
											}

											//is there modle ?
											if (null != tempSlave.m_moduleNodeList)
											{
												// Module Rx PDOs continue from where the slave's own
												// Rx PDOs ended, and their lengths are already in
												// bits.
												foreach (EtherCATNode_Module modleNode in tempSlave.m_moduleNodeList)//get modle name and size 
												{
													// m_RxPdoCount must equal the number of entries in
													// m_RxPdoNodeList, because the count sizes the array
													// and the list entries fill it.
													outputPdoAllCount += modleNode.m_RxPdoCount;

													// m_RxPdoNodeList is iterated without a null check,
													// so every module must have one.
													foreach (EtherCATNode_ModulePDO modlePdoNode in modleNode.m_RxPdoNodeList)//get pdo name 
													{
														IOName.Add(tempSlave.m_slaveName + "." + modleNode.m_moduleType + "." + modlePdoNode.m_xdoName);
														IOLength.Add(modlePdoNode.m_bitLength);
														IOOffs.Add(BitstartInt);

														BitstartInt += modlePdoNode.m_bitLength; //Next PDO Start
													}
												}
											}
										}
									}
								}

								// The Outputs element is created and counted only when at least
								// one output PDO exists. With none, Outputs stays unset.
								if (0 < outputPdoAllCount)
								{
									// The ProcessImage Outputs count rises only when outputs
									// exist, in step with the Outputs object being created.
									m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Content.Count[m_processImageCount]++;
									m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Outputs = new ENIFile.ProcessImageS.IOS();
									// The array length equals the running output count, and the
									// Variable branch fills it only if the Outputs Name list
									// contains "Variable".
									m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Outputs.Variable = new ENIFile.VariableTypeS[outputPdoAllCount];

									// As with the inputs, only ByteSize and Variable are handled
									// among the Outputs fields.
									for (int m_outputsCount = 0; m_outputsCount < m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Outputs.Content.Name.Length; m_outputsCount++)
									{
										content = m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Outputs.Content.Name[m_outputsCount];

										if (content.Equals("ByteSize"))
										{
											m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Outputs.Content.Count[m_outputsCount]++;
											// ByteSize is fixed here as well and does not depend
											// on the output variables.
											m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Outputs.Content.Value[m_outputsCount] = "1536";
										}
										else if (content.Equals("Variable"))
										{
											// Assigned rather than incremented, so this count
											// always equals the array length set above and bounds
											// the loop that follows.
											m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Outputs.Content.Count[m_outputsCount] = outputPdoAllCount;
											for (int i = 0; i < m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Outputs.Content.Count[m_outputsCount]; i++)
											{
												// Each output variable is a new object whose own
												// Name list drives the inner loop.
												m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Outputs.Variable[i] = new ENIFile.VariableTypeS();
												for (int j = 0; j < m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Outputs.Variable[i].Content.Name.Length; j++)
												{
													content = m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Outputs.Variable[i].Content.Name[j];

													if (content.Equals("Name"))
													{
														m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Outputs.Variable[i].Content.Count[j]++;
														// Output names follow the same "slave.pdo" or
														// "slave.module.pdo" pattern as the inputs.
														m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Outputs.Variable[i].Content.Value[j] = IOName[i];
													}
													else if (content.Equals("BitSize"))
													{
														m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Outputs.Variable[i].Content.Count[j]++;
														m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Outputs.Variable[i].Content.Value[j] = Convert.ToString(IOLength[i]);
													}
													else if (content.Equals("BitOffs"))
													{
														m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Outputs.Variable[i].Content.Count[j]++;
														// Output BitOffs values are measured from each
														// slave's Send BitStart, independently of the input
														// offsets.
														m_nicNode.ENI.EtherCATConfig.ProcessImage[0].Outputs.Variable[i].Content.Value[j] = Convert.ToString(IOOffs[i]);
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}

			// This is set only after every section has been filled. An exception earlier in the
			// method leaves the node marked as not initialised.
			m_nicNode.ENIInit = true;
		}
	}
}
