using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace Ixvotix.Design.UserLabBasic
{
	// The designer of the library's controls.
	public class LocalControlDesigner : ControlDesigner {}

	// The editor of the controls' properties.
	public class LocalPropertyEditor : UITypeEditor {}
}
