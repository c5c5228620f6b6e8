/*
 * A variant of the image wrapper, opened as the native class TULImageLayer, that adds no
 * properties of its own. Its _VCL_InitializeDefaults loads and opens that class, then defers to
 * the Image version with Opened true, which applies the default size and recreates Picture. The
 * constructors mirror Image's: the root constructors raise m_InUpdate during initialization, and
 * any constructor that throws disposes the base class.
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
	[ToolboxItem(false)]
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[Description( "Layer drawing image." )]
	public class ImageLayer : Image
	{
        public override void VCL_DestroyIntStorge()
        {
			base.VCL_DestroyIntStorge();
        }
        
		/// <summary>
		/// Skipped while m_InUpdate is non-zero; otherwise it re-runs this class's initialization,
		/// which reaches Image and recreates Picture.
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
		/// Hides Image's version, and constructors and MakeVCLInstance here call it directly, so
		/// TULImageLayer rather than TULImage is the class opened.
		/// </summary>
		protected void _VCL_InitializeDefaults( [ MarshalAs(UnmanagedType.U1) ] bool FormInitSection, [ MarshalAs(UnmanagedType.U1) ] bool Opened )
		{
			TULImageLayer._LoadVCLLibrary_();

			// The third argument is true in design mode or when no update is in progress.
			if(!Opened)
				OpenVcl( "TULImageLayer", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ) );
			
			if( Get_VCL_Handle() != IntPtr.Zero )
			{
				bool Local__Temp_fInInit = fInInit;
				fInInit = Local__Temp_fInInit;
			}
			
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		
		/// <summary>
		/// Both this level and the Image constructor it chains to pass Opened as true, so no native
		/// object is opened.
		/// </summary>
		public ImageLayer( IComponent root, [ MarshalAs(UnmanagedType.U1) ] bool FormInitSection, [ MarshalAs(UnmanagedType.U1) ] bool AOwnHandleAllocated ) : 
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
		
		public ImageLayer( IComponent root, [ MarshalAs(UnmanagedType.U1) ] bool FormInitSection ) : 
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
		
		public ImageLayer( [ MarshalAs(UnmanagedType.U1) ] bool FormInitSection ) : 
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
		
		public ImageLayer( IComponent root ) : 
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
		/// Chains to Image(int) and passes Opened as true, so no native object is opened.
		/// </summary>
		public ImageLayer( int Dummy ) :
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
		/// base(100) selects Image(int), which opens nothing, so TULImageLayer is the only class
		/// opened.
		/// </summary>
		public ImageLayer() :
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
