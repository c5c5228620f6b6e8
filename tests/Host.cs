using System.Windows.Forms;
using Ixvotix.SignalLab;
using Vcl.Native;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

// What a Windows Forms program does with a control, and what it reads of the native side.
static class Host
{
	public static Form Show( params Control[] controls )
	{
		var form = new Form();
		form.Controls.AddRange( controls );
		form.Show();
		return form;
	}

	public static string Native( BasicControl control, string name ) { return Access.VCL_GetStringProperty( control.Get_VCL_Handle(), name ); }
}
