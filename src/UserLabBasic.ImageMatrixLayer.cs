/*
 * A matrix variant of the image element, opened as the native class TULImageMatrixLayer, that
 * inherits Position, Size, Picture and the three bool properties. Initialization opens this class
 * name, then calls the ImageElement version with Opened true. That version recreates Position and
 * Size and goes on to the Image level for the default size and Picture. It adds no state of its
 * own, so storage clean-up and disposal are those of its bases.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Vcl;
using Ixvotix.Design.UserLabBasic;
using Ixvotix.UserLabBasic.Native;

namespace Ixvotix.UserLabBasic
{
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[ToolboxItem(false)]
	[Description( "Matrix layer drawing image." )]
	public class ImageMatrixLayer : ImageElement
	{
        public override void VCL_DestroyIntStorge()
        {
			base.VCL_DestroyIntStorge();
        }
        
		/// <summary>
		/// Skipped while m_InUpdate is non-zero; otherwise it re-runs the whole initialization
		/// chain, recreating Position, Size and Picture.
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
		/// Hides ImageElement's version, so calls made from this class open TULImageMatrixLayer
		/// instead of TULImageElement.
		/// </summary>
		protected void _VCL_InitializeDefaults( [ MarshalAs(UnmanagedType.U1) ] bool FormInitSection, [ MarshalAs(UnmanagedType.U1) ] bool Opened )
		{
			TULImageMatrixLayer._LoadVCLLibrary_();

			// The third argument is true in design mode or when no update is in progress.
			if(!Opened)
				OpenVcl( "TULImageMatrixLayer", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ) );
			
			if( Get_VCL_Handle() != IntPtr.Zero )
			{
				bool Local__Temp_fInInit = fInInit;
				fInInit = Local__Temp_fInInit;
			}
			
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		
		/// <summary>
		/// Chains to the ImageElement constructor that passes Opened as true, and passes true here
		/// as well, so no native object is opened.
		/// </summary>
		public ImageMatrixLayer( IComponent root, [ MarshalAs(UnmanagedType.U1) ] bool FormInitSection, [ MarshalAs(UnmanagedType.U1) ] bool AOwnHandleAllocated ) : 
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
		/// base(root, FormInitSection, false) reaches the ImageElement constructor that does not
		/// open TULImageElement, so only TULImageMatrixLayer is opened.
		/// </summary>
		public ImageMatrixLayer( IComponent root, [ MarshalAs(UnmanagedType.U1) ] bool FormInitSection ) : 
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
		
		public ImageMatrixLayer( [ MarshalAs(UnmanagedType.U1) ] bool FormInitSection ) : 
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
		
		public ImageMatrixLayer( IComponent root ) : 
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

		public ImageMatrixLayer( int Dummy ) :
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
		/// base(100) selects ImageElement(int), which opens nothing, so TULImageMatrixLayer is the
		/// only class opened.
		/// </summary>
		public ImageMatrixLayer() :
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
	}
}
