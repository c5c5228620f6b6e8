/*
 * Extends the image wrapper into a positioned element whose native class is TULImageElement, and
 * adds Position and Size child objects. Its _VCL_InitializeDefaults opens that class name and
 * recreates both children. It then calls the Image version with Opened true, which sets the
 * default size and creates Picture without opening TULImage. Storage clean-up and disposal handle
 * the two new children first, then pass on to Image.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Vcl;
using Ixvotix.SignalLab;
using Ixvotix.Design.UserLabBasic;
using Ixvotix.UserLabBasic.Native;

namespace Ixvotix.UserLabBasic
{
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[ToolboxItem(false)]
	[Description("Component element drawing image.")]
	public class ImageElement : Image
	{
		/// <summary>
		/// Child wrappers for the element's position and size, replaced whole by their setters and
		/// by initialization.
		/// </summary>
		SignalLab.ElementOffsets	__m_VCL_Position;
		SignalLab.Element2DSize	__m_VCL_Size;
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Specifies the X,Y position of the element.")]
		[Editor(typeof(Ixvotix.Design.UserLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public SignalLab.ElementOffsets Position
		{
			get { return __m_VCL_Position; }
			// Removes the old Position child, then wraps the new value under the name Position
			// with this element as parent.
			set
			{
				Remove_VCL_Child(__m_VCL_Position);
				__m_VCL_Position = new SignalLab.ElementOffsets( this, "Position", value );
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Editor(typeof(Ixvotix.Design.UserLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Specifies the size of the element.")]
		public SignalLab.Element2DSize Size
		{
			get { return __m_VCL_Size; }
			set
			{
				Remove_VCL_Child(__m_VCL_Size);
				__m_VCL_Size = new SignalLab.Element2DSize( this, "Size", value );
			}
		}
		
        /// <summary>
        /// Position and Size drop their storage before the Image level drops its own and Picture's.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
			__m_VCL_Position.VCL_DestroyIntStorge();
			__m_VCL_Size.VCL_DestroyIntStorge();
			
			base.VCL_DestroyIntStorge();
        }
        
		/// <summary>
		/// Calls this class's _VCL_InitializeDefaults, so the chain runs again down to Image and
		/// recreates Position, Size and Picture.
		/// </summary>
		public override void MakeVCLInstance([ MarshalAs(UnmanagedType.U1) ] bool FromAddRange )
        {
            if( m_InUpdate == 0 )
            {
                _VCL_InitializeDefaults( false, false );

                if( FromAddRange == false )
                    VCL_DestroyIntStorge();
            }
        }

		/// <summary>
		/// Position and Size are created before the Image level runs, so all three children exist
		/// once the chain returns.
		/// </summary>
		protected void _VCL_InitializeDefaults( [ MarshalAs(UnmanagedType.U1) ] bool FormInitSection, [ MarshalAs(UnmanagedType.U1) ] bool Opened )
		{
			TULImageElement._LoadVCLLibrary_();

			// Opens the native object as TULImageElement unless a constructor or subclass has
			// already opened one.
			if(!Opened)
				OpenVcl( "TULImageElement", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ) );
			
			if( Get_VCL_Handle() != IntPtr.Zero )
			{
				bool Local__Temp_fInInit = fInInit;
				fInInit = Local__Temp_fInInit;
			}
			
			Remove_VCL_Child(__m_VCL_Position);
			__m_VCL_Position = new SignalLab.ElementOffsets( this, "Position" );
			
			Remove_VCL_Child(__m_VCL_Size);
			__m_VCL_Size = new SignalLab.Element2DSize( this, "Size" );
			
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		
		public ImageElement( IComponent root, [ MarshalAs(UnmanagedType.U1) ] bool FormInitSection, [ MarshalAs(UnmanagedType.U1) ] bool AOwnHandleAllocated ) : 
				base( root, FormInitSection, false )
		{
			bool Constructed = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, true );
				--m_InUpdate;
				Constructed = true;
			}
			
			finally
			{
				if( Constructed == false )
					base.Dispose( true );
			}
		}
		
		/// <summary>
		/// Chains to the Image constructor that initializes with Opened true, so only
		/// TULImageElement is opened here.
		/// </summary>
		public ImageElement( IComponent root, [ MarshalAs(UnmanagedType.U1) ] bool FormInitSection ) : 
				base( root, FormInitSection, false )
		{
			bool Constructed = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				Constructed = true;
			}
			
			finally
			{
				if( Constructed == false )
					base.Dispose( true );
			}
		}
		
		public ImageElement( [ MarshalAs(UnmanagedType.U1) ] bool FormInitSection ) : 
				base( FormInitSection )
		{
			bool Constructed = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				Constructed = true;
			}
			
			finally
			{
				if( Constructed == false )
					base.Dispose( true );
			}
		}
		
		public ImageElement( IComponent root ) : 
				base( root )
		{
			bool Constructed = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				Constructed = true;
			}
			
			finally
			{
				if( Constructed == false )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Neither this level nor Image(int) opens a native object, because both pass Opened as
		/// true.
		/// </summary>
		public ImageElement( int Dummy ) :
				base( 100 )
		{
			bool Constructed = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				Constructed = true;
			}
			
			finally
			{
				if( Constructed == false )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// base(100) selects Image(int), which does not open TULImage, so only TULImageElement is
		/// opened.
		/// </summary>
		public ImageElement() :
				base( 100 )
		{
			bool Constructed = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				Constructed = true;
			}
			
			finally
			{
				if( Constructed == false )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// Disposes only the two children added here; Picture and storage are handled by Image's
		/// Dispose, which the override below reaches through base.Dispose.
		/// </summary>
		void _Dispose( [ MarshalAs(UnmanagedType.U1) ] bool Dummy )
		{
			if( m_IsDisposed )
				return;

			__m_VCL_Position?.Dispose();
			__m_VCL_Size?.Dispose();
		}

		protected override void Dispose( [ MarshalAs(UnmanagedType.U1) ] bool disposing )
		{
			if( disposing )
			{
				try
				{
					_Dispose( true );
				}
				
				finally
				{
					base.Dispose( true );
				}
			}

			else
				base.Dispose( false );
		}
	}
}
