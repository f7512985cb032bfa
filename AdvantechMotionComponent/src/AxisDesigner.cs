using System;
using System.ComponentModel.Design;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// Design-time designer of the Axis component.
    /// </summary>
    public partial class AxisDesigner : ComponentDesigner
    {
        /// <summary>
        /// The designer verb that opens the axis editor on this axis.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                return new DesignerVerbCollection(new DesignerVerb[] {
                    new DesignerVerb("Edit Axis Properties...", new EventHandler(OnEditAxisProperties)) });
            }
        }

        private void OnEditAxisProperties(object sender, EventArgs e)
        {
            using (AxisPropertiesEditor editor = new AxisPropertiesEditor((Axis)this.Component))
            {
                editor.ShowDialog();
            }
        }
    }
}
