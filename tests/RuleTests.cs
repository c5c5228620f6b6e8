/*
 * Tests the rules of held values. Populating from storage without a native object keeps them, and
 * destroying storage drops them to defaults. A MakeVCLInstance call made while m_InUpdate is above
 * zero creates nothing, and a second Dispose leaves the freed native object freed.
 */
using System;
using System.ComponentModel;
using Ixvotix.UserLabBasic;
using Vcl.Native;
using Xunit;
using Image = Ixvotix.UserLabBasic.Image;
using Label = Ixvotix.UserLabBasic.Label;

public class RuleTests
{
	[Fact]
	public void HeldValuesWithoutANativeObject()
	{
		using( var container = new Container() )
		{
			var label = new Label( container );
			var image = new Image( container );
			label.Angle = 5;
			image.Stretched = true;

			// With no native object there is nothing to write to, so storage stays and the
			// properties still read 5 and true.
			label.VCL_PopulateFromStorage();
			image.VCL_PopulateFromStorage();
			Assert.True( label.Get_Has_Storage() && image.Get_Has_Storage() );
			Assert.Equal( 5.0, label.Angle );
			Assert.True( image.Stretched );

			label.VCL_DestroyIntStorge();
			image.VCL_DestroyIntStorge();
			Assert.False( label.Get_Has_Storage() || image.Get_Has_Storage() );
			Assert.Equal( 0.0, label.Angle );
			Assert.False( image.Stretched );

			// Sets made after the storage is destroyed start a fresh storage. Only AntiAlias is
			// held for the image, so Stretched reaches the native object as 0.
			label.Angle = 6;
			image.AntiAlias = true;
			Assert.True( label.Get_Has_Storage() && image.Get_Has_Storage() );
			using( Host.Show( label, image ))
			{
				Assert.Equal( 6.0, Access.VCL_GetDoubleProperty( label.Get_VCL_Handle(), "Angle" ));
				Assert.Equal( 1, Access.VCL_GetIntegerProperty( image.Get_VCL_Handle(), "AntiAlias" ));
				Assert.Equal( 0, Access.VCL_GetIntegerProperty( image.Get_VCL_Handle(), "Stretched" ));
			}
		}
	}

	class ConstructingLabel : Label
	{
		/// <summary>
		/// Raising m_InUpdate around the call imitates a constructor still in progress, and the
		/// test expects no handle while it is above zero.
		/// </summary>
		public ConstructingLabel( IContainer container ) : base( container ) { Angle = 7; ++m_InUpdate; MakeVCLInstance(); --m_InUpdate; }
	}

	class ConstructingImage : Image
	{
		public ConstructingImage( IContainer container ) : base( container ) { Stretched = true; ++m_InUpdate; MakeVCLInstance( false ); --m_InUpdate; }
	}

	[Fact]
	public void MakeVCLInstanceDoesNothingWhileAConstructorRuns()
	{
		using( var container = new Container() )
		{
			var label = new ConstructingLabel( container );
			var image = new ConstructingImage( container );
			Assert.Equal( 0, label.Get_VCL_Handle() );
			Assert.Equal( 0, image.Get_VCL_Handle() );
			Assert.Equal( 7.0, label.Angle );
			Assert.True( image.Stretched );

			// With m_InUpdate back at zero, the same calls open the native objects and empty the
			// storage.
			label.MakeVCLInstance();
			image.MakeVCLInstance( false );
			Assert.Equal( "TULLabel", Host.Native( label, "ClassName" ));
			Assert.Equal( "TULImage", Host.Native( image, "ClassName" ));
			Assert.False( label.Get_Has_Storage() || image.Get_Has_Storage() );
		}
	}

	[Theory]
	[InlineData( typeof(Image) )]
	[InlineData( typeof(ImageElement) )]
	[InlineData( typeof(AnalogLabelElement) )]
	[InlineData( typeof(ExternalLabelElement) )]
	public void ASecondDisposeIsHarmless( Type type )
	{
		// No form is shown, so a type that waits for a window handle keeps handle 0. The ClassName
		// check holds either way, because a freed or unused handle reads as an empty string.
		var control = (Ixvotix.SignalLab.BasicControl)Activator.CreateInstance( type );
		nint handle = control.Get_VCL_Handle();
		control.Dispose();
		control.Dispose();
		Assert.Equal( 0, control.Get_VCL_Handle() );
		Assert.Equal( "", Access.VCL_GetStringProperty( handle, "ClassName" ));
	}
}
