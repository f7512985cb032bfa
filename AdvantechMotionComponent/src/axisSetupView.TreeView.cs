/*
 * Keeps the top-level nodes of treeView1 in step with a set of visibility flags, one node per
 * property page, each identified only by its label text. InitPropertyTreeView builds the starting
 * list from the m_…Visible fields and sorts it. The six public Display properties later add or
 * remove their own node at run time, re-sort the tree, restore a selection and call InitDT.
 * FindNode is the shared lookup, so a node's label works as its key and must be spelled the same
 * in the builder, the setters and the lookup. Because the tree is sorted after every change, a
 * node's position follows the tree's sort order rather than the order in which nodes were added.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using Advantech.Motion;
namespace Advantech.MotionComponent
{
	public partial class axisSetupView : UserControl
	{
#region Feature

		/// <summary>
		/// Setting true adds a "Latch" node only when FindNode finds none, so setting true twice
		/// still leaves one node. Setting false removes the node if it is present. The getter
		/// returns the stored flag, not whether the node currently exists.
		/// </summary>
		[System.ComponentModel.Category("Display"), Description("Determines whether the Latch properties is visible or hidden."), Browsable(true)]
		public bool LatchVisible {
			get { return m_LatchVisible; }
			set {
				m_LatchVisible = value;
				if (m_LatchVisible) {
					string text = "Latch";
					TreeNode currNode = FindNode(text);
					if (currNode == null) {
						TreeNode node = new TreeNode();
						node.Text = text;
						this.treeView1.Nodes.Add(node);
					}
				} else {
					string text = "Latch";
					TreeNode currNode = FindNode(text);
					if (currNode != null) {
						this.treeView1.Nodes.Remove(currNode);
					}
				}
				// Sorting happens before the selection is restored, so SelectedNodeIndex is read
				// against the sorted positions.
				this.treeView1.Sort();
				// Clamps a stale index after a removal. For example, with SelectedNodeIndex 5 and
				// five nodes left once Latch is gone, the index becomes 4. This branch only
				// assigns SelectedNodeIndex and does not set treeView1.SelectedNode here. If the
				// tree is empty, Count - 1 is -1, so the index becomes -1.
				if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1) {
					SelectedNodeIndex = this.treeView1.Nodes.Count - 1;
				} else if (SelectedNodeIndex != -1) {
					this.treeView1.SelectedNode = this.treeView1.Nodes[SelectedNodeIndex];
				} else if ((this.treeView1.Nodes.Count > 0)) {
					this.treeView1.SelectedNode = this.treeView1.Nodes[0];
				}
				 // InitDT runs after every assignment, even when the node set did not change.
				 InitDT();
			}
		}
		/// <summary>
		/// Adds or removes the "Cam DO" node the same way as the other setters. It ignores
		/// SelectedNodeIndex, though, and after sorting always selects the first node when the tree
		/// is not empty.
		/// </summary>
		[System.ComponentModel.Category("Display"), Description("Determines whether the CAM DO properties is visible or hidden."), Browsable(true)]
		public bool CamDOVisible {
			get { return m_CamDOVisible; }
			set {
				m_CamDOVisible = value;
				if (m_CamDOVisible) {
					string text = "Cam DO";
					TreeNode currNode = FindNode(text);
					if (currNode == null) {
						TreeNode node = new TreeNode();
						node.Text = text;
						this.treeView1.Nodes.Add(node);
					}
				} else {
					string text = "Cam DO";
					TreeNode currNode = FindNode(text);
					if (currNode != null) {
						this.treeView1.Nodes.Remove(currNode);
					}
				}
				this.treeView1.Sort();
				if ((this.treeView1.Nodes.Count > 0)) {
					this.treeView1.SelectedNode = this.treeView1.Nodes[0];
				}
				 InitDT();
			}
		}

		/// <summary>
		/// Same add-or-remove and clamp pattern as LatchVisible, keyed on the text "Simulate
		/// Start". That text must match the label used in InitPropertyTreeView, because FindNode
		/// compares it exactly.
		/// </summary>
		[System.ComponentModel.Category("Display"), Browsable(true), Description("Determines whether the simulate start properties is visible or hidden.")]
		public bool SimulateStartVisible {
			get { return m_SimulateStartVisible; }
			set {
				m_SimulateStartVisible = value;
				if ((m_SimulateStartVisible)) {
					string text = "Simulate Start";
					TreeNode currNode = FindNode(text);
					if ((currNode == null)) {
						TreeNode node = new TreeNode();
						node.Text = text;
						this.treeView1.Nodes.Add(node);
					}
				} else {
					string text = "Simulate Start";
					TreeNode currNode = FindNode(text);
					if ((currNode != null)) {
						this.treeView1.Nodes.Remove(currNode);
					}
				}
				this.treeView1.Sort();
				if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1) {
					SelectedNodeIndex = this.treeView1.Nodes.Count - 1;
				} else if (SelectedNodeIndex != -1) {
					this.treeView1.SelectedNode = this.treeView1.Nodes[SelectedNodeIndex];
				} else if (this.treeView1.Nodes.Count > 0) {
					this.treeView1.SelectedNode = this.treeView1.Nodes[0];
				}
				 InitDT();
			}
		}
		/// <summary>
		/// Toggles the "DI Filter" node. It then clamps or restores the selection and calls InitDT,
		/// just like the Latch setter.
		/// </summary>
		[System.ComponentModel.Category("Display"), Browsable(true), Description("Determines whether the DI filter properties is visible or hidden.")]
		public bool DIFilterVisible {
			get { return m_DIFilterVisible; }
			set {
				m_DIFilterVisible = value;
				if (m_DIFilterVisible) {
					string text = "DI Filter";
					TreeNode currNode = FindNode(text);
					if (currNode == null) {
						TreeNode node = new TreeNode();
						node.Text = text;
						this.treeView1.Nodes.Add(node);
					}
				} else {
					string text = "DI Filter";
					TreeNode currNode = FindNode(text);
					if (currNode != null) {
						this.treeView1.Nodes.Remove(currNode);
					}
				}
				this.treeView1.Sort();
				if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1) {
					SelectedNodeIndex = this.treeView1.Nodes.Count - 1;
				} else if (SelectedNodeIndex != -1) {
					this.treeView1.SelectedNode = this.treeView1.Nodes[SelectedNodeIndex];
				} else if (this.treeView1.Nodes.Count > 0) {
					this.treeView1.SelectedNode = this.treeView1.Nodes[0];
				}
				 InitDT();
			}
		}

		/// <summary>
		/// Toggles the "Jog" node with the same sort, selection and InitDT sequence. The label must
		/// stay "Jog" in both places for the removal to find the node.
		/// </summary>
		[System.ComponentModel.Category("Display"), Browsable(true), Description("Determines whether the Jog properties is visible or hidden.")]
		public bool JogVisible {
			get { return m_JogVisible; }
			set {
				m_JogVisible = value;
				if (m_JogVisible) {
					string text = "Jog";
					TreeNode currNode = FindNode(text);
					if (currNode == null) {
						TreeNode node = new TreeNode();
						node.Text = text;
						this.treeView1.Nodes.Add(node);
					}
				} else {
					string text = "Jog";
					TreeNode currNode = FindNode(text);
					if (currNode != null) {
						this.treeView1.Nodes.Remove(currNode);
					}
				}
				this.treeView1.Sort();
				if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1) {
					SelectedNodeIndex = this.treeView1.Nodes.Count - 1;
				} else if (SelectedNodeIndex != -1) {
					this.treeView1.SelectedNode = this.treeView1.Nodes[SelectedNodeIndex];
				} else if (this.treeView1.Nodes.Count > 0) {
					this.treeView1.SelectedNode = this.treeView1.Nodes[0];
				}
				 InitDT();
			}
		}
		/// <summary>
		/// Toggles the "Home Speed" node. Setting the same value twice is harmless, because the add
		/// checks FindNode and the remove skips a missing node.
		/// </summary>
		[System.ComponentModel.Category("Display"), Browsable(true), Description("Determines whether the Home speed properties is visible or hidden.")]
		public bool HomeSpeedVisible {
			get { return m_HomeSpeedVisible; }
			set {
				m_HomeSpeedVisible = value;
				if (m_HomeSpeedVisible) {
					string text = "Home Speed";
					TreeNode currNode = FindNode(text);
					if (currNode == null) {
						TreeNode node = new TreeNode();
						node.Text = text;
						this.treeView1.Nodes.Add(node);
					}
				} else {
					string text = "Home Speed";
					TreeNode currNode = FindNode(text);
					if (currNode != null) {
						this.treeView1.Nodes.Remove(currNode);
					}
				}
				this.treeView1.Sort();
				if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1) {
					SelectedNodeIndex = this.treeView1.Nodes.Count - 1;
				} else if (SelectedNodeIndex != -1) {
					this.treeView1.SelectedNode = this.treeView1.Nodes[SelectedNodeIndex];
				} else if (this.treeView1.Nodes.Count > 0) {
					this.treeView1.SelectedNode = this.treeView1.Nodes[0];
				}
				 InitDT();
			}
		}

#endregion
		/// <summary>
		/// Appends one node for each flag that is set, in a fixed order, then sorts. It does not
		/// clear the tree or call FindNode first, so each call appends a fresh set of nodes to
		/// whatever is already there. Only the last six flags have public setters in this file that
		/// can change the nodes later.
		/// </summary>
		private void InitPropertyTreeView()
		{
			if (m_BasicInfoVisible) {
				TreeNode basicinfo = new TreeNode();
				basicinfo.Text = "Basic Info";
				this.treeView1.Nodes.Add(basicinfo);
			}
			if (m_SpeedPatternVisible) {
				TreeNode speed_pattern = new TreeNode();
				speed_pattern.Text = "Speed Pattern";
				this.treeView1.Nodes.Add(speed_pattern);
			}
			if (m_PulseInVisible) {
				TreeNode pulse_in = new TreeNode();
				pulse_in.Text = "Pulse In";
				this.treeView1.Nodes.Add(pulse_in);
			}
			if (m_PulseOutVisible) {
				TreeNode pulse_out = new TreeNode();
				pulse_out.Text = "Pulse Out";
				this.treeView1.Nodes.Add(pulse_out);
			}
			if (m_AlarmVisible) {
				TreeNode alarm = new TreeNode();
				alarm.Text = "Alarm";
				this.treeView1.Nodes.Add(alarm);
			}
			if (m_IN1StopVisible) {
				TreeNode in1stop = new TreeNode();
				in1stop.Text = "IN1 Stop";
				this.treeView1.Nodes.Add(in1stop);
			}
			if (m_IN2StopVisible) {
				TreeNode in2stop = new TreeNode();
				in2stop.Text = "IN2 Stop";
				this.treeView1.Nodes.Add(in2stop);
			}
			if (m_IN4StopVisible) {
				TreeNode in4stop = new TreeNode();
				in4stop.Text = "IN4 Stop";
				this.treeView1.Nodes.Add(in4stop);
			}
			if (m_IN5StopVisible) {
				TreeNode in5stop = new TreeNode();
				in5stop.Text = "IN5 Stop";
				this.treeView1.Nodes.Add(in5stop);
			}
			if (m_InPositionVisible) {
				TreeNode InPosition = new TreeNode();
				InPosition.Text = "In Position";
				this.treeView1.Nodes.Add(InPosition);
			}
			if (m_ErcVisible) {
				TreeNode ERC = new TreeNode();
				ERC.Text = "ERC";
				this.treeView1.Nodes.Add(ERC);
			}
			if (m_SdVisible) {
				TreeNode sd = new TreeNode();
				sd.Text = "SD";
				this.treeView1.Nodes.Add(sd);
			}
			if (m_HlmtVisible) {
				TreeNode hlmt = new TreeNode();
				hlmt.Text = "HLMT";
				this.treeView1.Nodes.Add(hlmt);
			}
			if (m_SlmtVisible) {
				TreeNode slmt = new TreeNode();
				slmt.Text = "SLMT";
				this.treeView1.Nodes.Add(slmt);
			}
			if (m_HomeVisible) {
				TreeNode home = new TreeNode();
				home.Text = "Home";
				this.treeView1.Nodes.Add(home);
			}
			if (m_BacklashVisible) {
				TreeNode backlash = new TreeNode();
				backlash.Text = "Backlash";
				this.treeView1.Nodes.Add(backlash);
			}
			if (m_VibrationVisible) {
				TreeNode vibration = new TreeNode();
				vibration.Text = "Vibration";
				this.treeView1.Nodes.Add(vibration);
			}
			if (m_ExtDriveVisible) {
				TreeNode external_drive = new TreeNode();
				external_drive.Text = "External Drive";
				this.treeView1.Nodes.Add(external_drive);
			}
			if (m_AuxOutVisible) {
				TreeNode aux_gen_output = new TreeNode();
				aux_gen_output.Text = "Aux/Gen Output";
				this.treeView1.Nodes.Add(aux_gen_output);
			}
			if (m_ComparatorVisible) {
				TreeNode comparator = new TreeNode();
				comparator.Text = "Comparator";
				this.treeView1.Nodes.Add(comparator);
			}
			if (m_LatchVisible) {
				TreeNode latch = new TreeNode();
				latch.Text = "Latch";
				this.treeView1.Nodes.Add(latch);
			}
			// The local variable named latch here holds the "Cam DO" node; only its Text is used,
			// to match the CamDOVisible setter.
			if (m_CamDOVisible) {
				TreeNode latch = new TreeNode();
				latch.Text = "Cam DO";
				this.treeView1.Nodes.Add(latch);
			}
			if (m_SimulateStartVisible) {
				TreeNode simulatestart = new TreeNode();
				simulatestart.Text = "Simulate Start";
				this.treeView1.Nodes.Add(simulatestart);
			}
			if (m_DIFilterVisible) {
				TreeNode difilter = new TreeNode();
				difilter.Text = "DI Filter";
				this.treeView1.Nodes.Add(difilter);
			}
			// The local named difilter holds the "Jog" node; its text must match the JogVisible
			// setter for later removal to work.
			if (m_JogVisible) {
				TreeNode difilter = new TreeNode();
				difilter.Text = "Jog";
				this.treeView1.Nodes.Add(difilter);
			}
			if (m_HomeSpeedVisible) {
				TreeNode homespeed = new TreeNode();
				homespeed.Text = "Home Speed";
				this.treeView1.Nodes.Add(homespeed);
			}
			// Sorting here leaves the initial order the same as the order the setters produce
			// after their own Sort calls.
			this.treeView1.Sort();
		}
		/// <summary>
		/// Returns the first top-level node whose Text equals strValue, or null when none matches.
		/// Child nodes are not searched. The string comparison is ordinal and case-sensitive, so
		/// "latch" would not find "Latch".
		/// </summary>
		private TreeNode FindNode(string strValue)
		{
			foreach (TreeNode item in this.treeView1.Nodes) {
				if (item.Text == strValue) {
					return item;
				}
			}
			// A null result tells a setter to add the node when showing it, or to do nothing when
			// hiding it.
			return null;
		}
	}
}
