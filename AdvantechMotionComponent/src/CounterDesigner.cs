using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using	System.Xml.Serialization;
using System.ComponentModel.Design.Serialization;


namespace Advantech.MotionComponent
{
	#region CounterDesigner class

	/// <summary>
	/// Provides a designer that can interact with a Counter component at design time.
	/// </summary>
	public class CounterDesigner : System.ComponentModel.Design.ComponentDesigner
	{
		#region Class Data Members

		/// <summary>
		/// The action lists.
		/// </summary>
		private DesignerActionListCollection m_actionLists;

		/// <summary>
		/// The enable dragging flag.
		/// </summary>
		static bool m_enableDragging = true;

		#endregion
		#region Class Properties

		/// <summary>
		/// Gets or sets a value indicating whether dragging is enabled.
		/// </summary>
		/// <value>
		///     <c>true</c> if dragging is enabled; otherwise, <c>false</c>.
		/// </value>
		public bool IsDraggingEnabled
		{
			// The backing flag is static, so this value is shared by all CounterDesigner
			// instances. Setting it through one designer changes it for every other.
			get
			{
				return m_enableDragging;
			}

			set
			{
				m_enableDragging = value;
			}
		}

		#endregion
		#region Class Methods

		/// <summary>
		/// Initializes this designer with the component specified.
		/// </summary>
		/// <param name="component">The component to design.</param>
		public override void Initialize(IComponent component)
		{
			// base.Initialize runs first so the designer is bound to the component before its
			// action list is built.
			base.Initialize(component);

			//create action lists to be returned 
			this.m_actionLists = new DesignerActionListCollection();
			//add a new DesignActionList to the collection
			this.m_actionLists.Add(new MyDesignerActionList(component));
		}


		#region Class DesignerActionList

		/// <summary>
		/// Class that associates and manages the action list.
		/// </summary>
		private class MyDesignerActionList : System.ComponentModel.Design.DesignerActionList
		{
			#region Class Data Members

			/// <summary>
			/// The client Counter component.
			/// </summary>
			private Counter m_navigationpane;

			#endregion
			#region Class Methods

			/// <summary>
			/// Initializes a new instance of the MyDesignerActionList class.
			/// </summary>
			/// <param name="callingcomponent">The client Counter component.</param>
			public MyDesignerActionList(IComponent callingcomponent)
				: base(callingcomponent)
			{
				// The as cast leaves the field null, rather than throwing, when the component is
				// not a Counter.
				this.m_navigationpane = callingcomponent as Counter;
			}

			#endregion // class methods
		}

		#endregion

		#endregion
	}
	#endregion

}
