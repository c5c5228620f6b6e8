/*
 * Tests two things in a hosted form: values survive a storage round trip around a native object,
 * and design-time lookups find the library's designer and editor. The first test calls the storage
 * methods by hand in this order: populate storage, change, populate from storage, then populate
 * again and destroy. The second test sets a value through a PropertyGrid item's descriptor and
 * reads it back from the native object.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using Ixvotix.Design.UserLabBasic;
using Vcl.Native;
using Xunit;
using Image = Ixvotix.UserLabBasic.Image;
using Label = Ixvotix.UserLabBasic.Label;

public class HostTests
{
	[Fact]
	public void ValuesAreKeptAcrossARecreation()
	{
		using( var label = new Label() )
		using( var image = new Image() )
		using( Host.Show( label, image ))
		{
			label.Angle = 10;
			image.Stretched = true;
			// Copying the native values (10 and 1) into storage sends later property sets to
			// storage only. So below, the native side still reads the old values while the
			// properties read the new ones.
			label.VCL_PopulateStorage( true );
			image.VCL_PopulateStorage( true );
			Assert.True( label.Get_Has_Storage() && image.Get_Has_Storage() );

			label.Angle = 20;
			image.Stretched = false;
			Assert.Equal( 10.0, Access.VCL_GetDoubleProperty( label.Get_VCL_Handle(), "Angle" ));
			Assert.Equal( 1, Access.VCL_GetIntegerProperty( image.Get_VCL_Handle(), "Stretched" ));
			Assert.Equal( 20.0, label.Angle );
			Assert.False( image.Stretched );

			// Writing storage back pushes 20 and 0 to the native objects and ends the storage.
			label.VCL_PopulateFromStorage();
			image.VCL_PopulateFromStorage();
			Assert.Equal( 20.0, Access.VCL_GetDoubleProperty( label.Get_VCL_Handle(), "Angle" ));
			Assert.Equal( 0, Access.VCL_GetIntegerProperty( image.Get_VCL_Handle(), "Stretched" ));
			Assert.False( label.Get_Has_Storage() || image.Get_Has_Storage() );

			label.VCL_PopulateStorage( true );
			image.VCL_PopulateStorage( true );
			label.Angle = 30;
			image.Stretched = true;
			// Destroying storage drops the held 30 and true without writing them, so the
			// properties read the native values again.
			label.VCL_DestroyIntStorge();
			image.VCL_DestroyIntStorge();
			Assert.Equal( 20.0, label.Angle );
			Assert.False( image.Stretched );
			Assert.Equal( 20.0, Access.VCL_GetDoubleProperty( label.Get_VCL_Handle(), "Angle" ));
			Assert.Equal( 0, Access.VCL_GetIntegerProperty( image.Get_VCL_Handle(), "Stretched" ));
		}
	}

	[Fact]
	public void DesignTime()
	{
		using( var label = new Label() )
		using( var image = new Image() )
		using( var grid = new PropertyGrid() )
		using( Host.Show( grid ))
		{
			Assert.IsType<LocalControlDesigner>( TypeDescriptor.CreateDesigner( label, typeof(IDesigner) ));
			Assert.IsType<LocalControlDesigner>( TypeDescriptor.CreateDesigner( image, typeof(IDesigner) ));
			Assert.IsType<LocalPropertyEditor>( TypeDescriptor.GetProperties( label )[ "StretchMode" ].GetEditor( typeof(UITypeEditor) ));
			Assert.IsType<LocalPropertyEditor>( TypeDescriptor.GetProperties( image )[ "AntiAlias" ].GetEditor( typeof(UITypeEditor) ));

			grid.SelectedObject = label;
			GridItem root = grid.SelectedGridItem;
			while( root.Parent != null )
				root = root.Parent;
			// Find starts from the grid's root item, so it searches every category.
			Find( root, "Angle" ).PropertyDescriptor.SetValue( label, 60.0 );
			Assert.Equal( 60.0, Access.VCL_GetDoubleProperty( label.Get_VCL_Handle(), "Angle" ));
		}
	}

	static GridItem Find( GridItem item, string label )
	{
		foreach( GridItem child in item.GridItems )
			if( ( child.Label == label ? child : Find( child, label )) is GridItem found )
				return found;
		return null;
	}
}
