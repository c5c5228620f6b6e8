/*
 * Builds a form that holds a rotated Label and a stretched Image. Once the form is shown, it
 * prints the class name and property values that each control's native object holds, read from
 * Vcl.Native.Access by handle.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ixvotix.SignalLab;
using Vcl.Native;
using Image = Ixvotix.UserLabBasic.Image;
using Label = Ixvotix.UserLabBasic.Label;

// A form with a rotated label and an image; the image's value is held until the form is shown.
static class Program
{
	static string Native( BasicControl control, string name ) { return Access.VCL_GetStringProperty( control.Get_VCL_Handle(), name ); }

	[STAThread]
	static void Main()
	{
		var components = new Container();
		var label = new Label { Text = "Hello", Angle = 30, Location = new System.Drawing.Point( 10, 10 ) };
		var image = new Image( components ) { Stretched = true, Location = new System.Drawing.Point( 10, 50 ) };

		var form = new Form { Text = "UserLabBasic example" };
		form.Controls.Add( label );
		form.Controls.Add( image );
		form.Shown += ( sender, e ) =>
		{
			Console.WriteLine( Native( label, "ClassName" ) + ": Caption=" + Native( label, "Caption" ) + " Angle=" + Access.VCL_GetDoubleProperty( label.Get_VCL_Handle(), "Angle" ));
			Console.WriteLine( Native( image, "ClassName" ) + ": Stretched=" + Access.VCL_GetIntegerProperty( image.Get_VCL_Handle(), "Stretched" ));
		};
		Application.Run( form );
		// The image belongs to components, so it is disposed here, after Run returns and the form
		// has closed.
		components.Dispose();
	}
}
