using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace Advantech.MotionComponent
{
    public class MyButtonDesigner : ControlDesigner
    {
        public MyButtonDesigner()
        { }

        // Override the SelectionRules property to include all selection rules.
        public override SelectionRules SelectionRules
        {
            // Top and bottom edges are left out, so in the designer the button can be moved and
            // widened but not resized in height by dragging.
            get
            {
                // Set the SelectionRules return value.
                SelectionRules selectionRules = SelectionRules.Visible
                    | SelectionRules.Moveable | SelectionRules.LeftSizeable | SelectionRules.RightSizeable;

                // Return the SelectionRules enumeration.
                return selectionRules;
            }
        }
    }
}
