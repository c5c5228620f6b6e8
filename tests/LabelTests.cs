/*
 * Tests the Label family against the runtime in Vcl.Native.Access. It checks the native class each
 * type opens, Text reaching Caption, and Angle and StretchMode reaching the native object. It also
 * covers values held before a handle exists, the registration life of InputPin, and the two
 * MakeVCLInstance paths of elements owned by a form. Pin.IsRegistered reads the OpenWire registry,
 * so a pin counts as live only between a register and an unregister or dispose.
 */
using System;
using System.ComponentModel;
using Ixvotix.SignalLab;
using Ixvotix.UserLabBasic;
using OpenWire.Proxy;
using Vcl.Native;
using Xunit;
using Label = Ixvotix.UserLabBasic.Label;

public class LabelTests
{
	[Fact]
	public void LabelOnAForm()
	{
		using( var label = new Label() )
		using( Host.Show( label ))
		{
			nint handle = label.Get_VCL_Handle();
			label.Text = "Hello";
			label.Angle = 30;
			label.StretchMode = TextStretchMode.Stretch;

			Assert.Equal( "TULLabel", Host.Native( label, "ClassName" ));
			Assert.Equal( new System.Drawing.Size( 125, 25 ), label.Size );
			Assert.Equal( "Hello", Host.Native( label, "Caption" ));
			Assert.Equal( 30.0, Access.VCL_GetDoubleProperty( handle, "Angle" ));
			Assert.Equal( 30.0, label.Angle );
			Assert.Equal( (int)TextStretchMode.Stretch, Access.VCL_GetIntegerProperty( handle, "StretchMode" ));
			Assert.Equal( TextStretchMode.Stretch, label.StretchMode );
			Assert.False( label.Get_Has_Storage() );
		}
	}

	[Fact]
	public void ValuesSetBeforeTheNativeObjectExistsAreHeldUntilShown()
	{
		using( var container = new Container() )
		{
			var label = new Label( container );
			Assert.Equal( 0, label.Get_VCL_Handle() );
			label.Angle = 45;
			label.StretchMode = TextStretchMode.Stretch;
			Assert.True( label.Get_Has_Storage() );
			Assert.Equal( 45.0, label.Angle );
			Assert.Equal( TextStretchMode.Stretch, label.StretchMode );

			using( Host.Show( label ))
			{
				Assert.Equal( "TULLabel", Host.Native( label, "ClassName" ));
				Assert.Equal( 45.0, Access.VCL_GetDoubleProperty( label.Get_VCL_Handle(), "Angle" ));
				Assert.Equal( (int)TextStretchMode.Stretch, Access.VCL_GetIntegerProperty( label.Get_VCL_Handle(), "StretchMode" ));
				Assert.False( label.Get_Has_Storage() );
			}
		}
	}

	[Fact]
	public void LabelTextInputPin()
	{
		var label = new Label();
		using( Host.Show( label ))
		{
			SinkPin pin = label.InputPin;
			Assert.True( Pin.IsRegistered( pin ));

			// Assigning the pin back yields a fresh pin that is itself registered. The lines that
			// follow check that unregistering and registering act on the current pin, and that
			// Dispose unregisters it.
			label.InputPin = pin;
			Assert.NotSame( pin, label.InputPin );
			Assert.True( Pin.IsRegistered( label.InputPin ));

			pin = label.InputPin;
			label._VCL_UnRegisterPins();
			Assert.False( Pin.IsRegistered( pin ));
			label._VCL_RegisterPins();
			Assert.True( Pin.IsRegistered( pin ));

			// The label is not in a using block because it is disposed here by hand while the form
			// still holds it.
			label.Dispose();
			Assert.False( Pin.IsRegistered( pin ));
		}
	}

	[Fact]
	public void LabelLayerOpensItsOwnNativeClass()
	{
		using( var layer = new LabelLayer() )
		using( Host.Show( layer ))
		{
			layer.Text = "Layer";
			layer.Angle = 90;
			Assert.Equal( "TULLabelLayer", Host.Native( layer, "ClassName" ));
			Assert.Equal( "Layer", Host.Native( layer, "Caption" ));
			Assert.Equal( 90.0, Access.VCL_GetDoubleProperty( layer.Get_VCL_Handle(), "Angle" ));
			Assert.True( Pin.IsRegistered( layer.InputPin ));
		}
	}

	[Theory]
	[InlineData( typeof(AnalogLabelElement), "TULAnalogLabelElement" )]
	[InlineData( typeof(TimeLabelElement), "TULTimeLabelElement" )]
	public void AnalogAndTimeLabelElements( Type type, string nativeClass )
	{
		// No form is shown, yet ClassName is readable at once, so these elements open their native
		// object in the parameterless constructor.
		using( var element = (BasicLabelElement)Activator.CreateInstance( type ))
		{
			Assert.Equal( nativeClass, Host.Native( element, "ClassName" ));
			// Elements do not forward Text to Caption, so Caption stays empty. In the base class
			// shown, OnTextChanged writes Caption only when GetIntTextType returns 1.
			element.Text = "not sent";
			Assert.Equal( "", Host.Native( element, "Caption" ));

			ElementOffsets position = element.Position;
			Element2DSize size = element.Size;
			element.Position = position;
			element.Size = size;
			Assert.NotNull( position );
			Assert.NotSame( position, element.Position );
			Assert.NotNull( size );
			Assert.NotSame( size, element.Size );
		}

		// Made with the form as owning component, the elements have no native object until
		// MakeVCLInstance runs.
		using( var form = new System.Windows.Forms.Form() )
		using( var kept = (BasicLabelElement)Activator.CreateInstance( type, (IComponent)form ))
		using( var dropped = (BasicLabelElement)Activator.CreateInstance( type, (IComponent)form ))
		{
			Assert.Equal( 0, kept.Get_VCL_Handle() );
			kept.Angle = 12;
			dropped.Angle = 12;

			// With true, the held Angle of 12 survives creation and stays in storage until
			// VCL_PopulateFromStorage writes it to the new object. With false, storage is dropped
			// and Angle reads the native default, 0.0.
			kept.MakeVCLInstance( true );
			Assert.Equal( nativeClass, Host.Native( kept, "ClassName" ));
			Assert.True( kept.Get_Has_Storage() );
			kept.VCL_PopulateFromStorage();
			Assert.Equal( 12.0, Access.VCL_GetDoubleProperty( kept.Get_VCL_Handle(), "Angle" ));

			dropped.MakeVCLInstance( false );
			Assert.Equal( nativeClass, Host.Native( dropped, "ClassName" ));
			Assert.False( dropped.Get_Has_Storage() );
			Assert.Equal( 0.0, dropped.Angle );
		}
	}

	[Theory]
	[InlineData( typeof(ExternalLabelElement), "TULExternalLabelElement" )]
	[InlineData( typeof(ExternalLabelMatrixLayer), "TULExternalLabelMatrixLayer" )]
	public void ExternalLabelElementAndMatrixLayer( Type type, string nativeClass )
	{
		// External elements have a native object and a registered pin without any form being
		// shown.
		var element = (ExternalLabelElement)Activator.CreateInstance( type );
		element.Text = "External";
		Assert.Equal( nativeClass, Host.Native( element, "ClassName" ));
		Assert.Equal( "External", Host.Native( element, "Caption" ));

		SinkPin pin = element.InputPin;
		Assert.True( Pin.IsRegistered( pin ));
		element._VCL_UnRegisterPins();
		Assert.False( Pin.IsRegistered( pin ));
		element._VCL_RegisterPins();
		element.InputPin = pin;
		Assert.NotSame( pin, element.InputPin );
		Assert.True( Pin.IsRegistered( element.InputPin ));

		pin = element.InputPin;
		element.Dispose();
		Assert.False( Pin.IsRegistered( pin ));
	}

	[Fact]
	public void DisposalFreesTheNativeObjectAndThePin()
	{
		var label = new Label();
		using( Host.Show( label ))
		{
			nint handle = label.Get_VCL_Handle();
			SinkPin pin = label.InputPin;

			label.Dispose();
			// Dispose zeroes the handle and frees the native object, so the old handle now reads
			// ClassName as an empty string. The second Dispose changes nothing.
			Assert.Equal( 0, label.Get_VCL_Handle() );
			Assert.Equal( "", Access.VCL_GetStringProperty( handle, "ClassName" ));
			Assert.False( Pin.IsRegistered( pin ));

			label.Dispose();
			Assert.False( Pin.IsRegistered( pin ));
		}
	}
}
