/*
 * Tests the Image control and its element and layer subclasses: the native class each one opens,
 * its default size, and values held before a handle exists. It also checks that the boolean
 * properties reach the native object as 1 or 0. Host.Show creates the window handle, which is when
 * an Image made with a container opens its native object and writes its held values.
 */
using System;
using System.ComponentModel;
using Ixvotix.SignalLab;
using Ixvotix.UserLabBasic;
using Vcl.Native;
using Xunit;
using Image = Ixvotix.UserLabBasic.Image;

public class ImageTests
{
	[Fact]
	public void ImageOnAForm()
	{
		using( var image = new Image() )
		using( Host.Show( image ))
		{
			Assert.Equal( "TULImage", Host.Native( image, "ClassName" ));
			Assert.Equal( new System.Drawing.Size( 240, 200 ), image.Size );

			image.Stretched = true;
			image.Proportional = true;
			image.AntiAlias = true;
			Assert.Equal( 1, Access.VCL_GetIntegerProperty( image.Get_VCL_Handle(), "Stretched" ));
			Assert.Equal( 1, Access.VCL_GetIntegerProperty( image.Get_VCL_Handle(), "Proportional" ));
			Assert.Equal( 1, Access.VCL_GetIntegerProperty( image.Get_VCL_Handle(), "AntiAlias" ));
			Assert.True( image.Stretched && image.Proportional && image.AntiAlias );

			image.Proportional = false;
			Assert.Equal( 0, Access.VCL_GetIntegerProperty( image.Get_VCL_Handle(), "Proportional" ));
			Assert.False( image.Proportional );
			Assert.False( image.Get_Has_Storage() );

			// After Picture is assigned back, the getter returns a different instance from the one
			// assigned, so the test checks only that it is not the same object.
			GPImage picture = image.Picture;
			image.Picture = picture;
			Assert.NotNull( picture );
			Assert.NotSame( picture, image.Picture );
		}
	}

	[Fact]
	public void ImageValuesSetBeforeTheNativeObjectExistsAreHeldUntilShown()
	{
		using( var container = new Container() )
		{
			var image = new Image( container );
			// An Image made with a container has no native object yet (handle 0), so the three
			// sets below are held in storage and still read back as true.
			Assert.Equal( 0, image.Get_VCL_Handle() );
			image.Stretched = true;
			image.Proportional = true;
			image.AntiAlias = true;
			Assert.True( image.Get_Has_Storage() );
			Assert.True( image.Stretched && image.Proportional && image.AntiAlias );

			using( Host.Show( image ))
			{
				Assert.Equal( "TULImage", Host.Native( image, "ClassName" ));
				Assert.Equal( 1, Access.VCL_GetIntegerProperty( image.Get_VCL_Handle(), "Stretched" ));
				Assert.Equal( 1, Access.VCL_GetIntegerProperty( image.Get_VCL_Handle(), "Proportional" ));
				Assert.Equal( 1, Access.VCL_GetIntegerProperty( image.Get_VCL_Handle(), "AntiAlias" ));
				Assert.False( image.Get_Has_Storage() );
			}
		}
	}

	[Theory]
	[InlineData( typeof(ImageElement), "TULImageElement" )]
	[InlineData( typeof(ImageLayer), "TULImageLayer" )]
	[InlineData( typeof(ImageMatrixLayer), "TULImageMatrixLayer" )]
	public void ImageElementLayerAndMatrixLayer( Type type, string nativeClass )
	{
		// Each type is built by its parameterless constructor and cast to Image, so all three must
		// derive from Image.
		using( var image = (Image)Activator.CreateInstance( type ))
		using( Host.Show( image ))
		{
			Assert.Equal( nativeClass, Host.Native( image, "ClassName" ));
			if( image is ImageElement element )
			{
				Assert.NotNull( element.Position );
				Assert.NotNull( element.Size );
			}
		}
	}
}
