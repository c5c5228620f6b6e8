using System.Windows.Forms;
using Ixvotix.SignalLab;
using Ixvotix.UserLabBasic;
using Vcl.Native;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

public class LabelTests
{
	[Fact]
	public void LabelOnAForm()
	{
		using( var form = new Form() )
		using( var label = new Ixvotix.UserLabBasic.Label() )
		{
			nint handle = label.Get_VCL_Handle();
			Assert.Equal( "TULLabel", Access.VCL_GetStringProperty( handle, "ClassName" ));
			Assert.Equal( new System.Drawing.Size( 125, 25 ), label.Size );

			label.Text = "Hello";
			label.Angle = 30;
			label.StretchMode = TextStretchMode.Stretch;
			form.Controls.Add( label );
			form.Show();

			Assert.Equal( "Hello", Access.VCL_GetStringProperty( handle, "Caption" ));
			Assert.Equal( 30.0, Access.VCL_GetDoubleProperty( handle, "Angle" ));
			Assert.Equal( 30.0, label.Angle );
			Assert.Equal( (int)TextStretchMode.Stretch, Access.VCL_GetIntegerProperty( handle, "StretchMode" ));
			Assert.Equal( TextStretchMode.Stretch, label.StretchMode );
			Assert.False( label.Get_Has_Storage() );
		}
	}
}
