/*
 * Wraps a native image control, opened under the class name TULImage, as a .NET component that the
 * designer can show and edit. Stretched, Proportional and AntiAlias read and write integer
 * properties on the native handle. While the component owns no handle, or after
 * VCL_PopulateStorage has parked values, they are kept in a private storage object, and
 * VCL_PopulateFromStorage pushes them back once a handle exists. Each constructor runs
 * _VCL_InitializeDefaults, which opens the native object, sets a 240 by 200 default size and
 * creates the Picture child. Subclasses open their own class name and pass Opened as true, so this
 * level does not open one as well.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Vcl;
using Ixvotix.SignalLab;
using Ixvotix.Design.UserLabBasic;
using Ixvotix.UserLabBasic.Native;

namespace Ixvotix.UserLabBasic
{
	[Description( "GDI+ Image." )]
	[Designer( typeof(LocalControlDesigner) )]
	[ToolboxBitmap( typeof(Image) )]	
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[ToolboxItem(true)]
	public class Image : BasicControl
	{
		/// <summary>
		/// Holds one pending value per bool property; VCL_PopulateFromStorage skips any slot that
		/// was never Set.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage< bool > Stretched = new VclTmpStorage< bool >();
			public VclTmpStorage< bool > Proportional = new VclTmpStorage< bool >();
			public VclTmpStorage< bool > AntiAlias = new VclTmpStorage< bool >();
		}
		
		/// <summary>
		/// When non-null, the three bool properties read and write here instead of on the native
		/// handle, even if a handle exists.
		/// </summary>
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		/// <summary>
		/// Wrapper for the Picture child; the Picture setter and _VCL_InitializeDefaults replace it
		/// rather than change it.
		/// </summary>
		SignalLab.GPImage	__m_VCL_Picture;
		/// <summary>
		/// Reports whether property values are currently parked in temporary storage.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			return ( __VCL_TMP_Storage__ != null );
		}
		
		/// <summary>
		/// Creates the storage only once, so a second call keeps the values already parked.
		/// </summary>
		public override void VCL_PopulateStorage( [MarshalAs(UnmanagedType.U1)] bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();

				// With a handle, the live native values are captured; without one the slots stay
				// unassigned, and a later restore leaves those properties alone.
				if( Get_Own_Handle() != IntPtr.Zero )
				{
				    Storage.Stretched.Set( Stretched );
				    Storage.Proportional.Set( Proportional );
				    Storage.AntiAlias.Set( AntiAlias );
				}

				__VCL_TMP_Storage__ = Storage;
			};
		    
			// The base class runs after this level has parked its own values, whether or not
			// storage already existed.
			base.VCL_PopulateStorage( InvalidateHandle );
		}
		
		/// <summary>
		/// Restores parked values only when a handle exists; without one the storage stays and the
		/// properties keep reading from it.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
            if( ( Get_Own_Handle() != IntPtr.Zero ) && ( __VCL_TMP_Storage__ != null ) )
            {
                __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;

                // Storage must be cleared before the assignments below, or each setter would see
                // non-null storage and write back into it instead of the native handle.
                __VCL_TMP_Storage__ = null;

                if( Storage.Stretched.IsAssigned() )
                    Stretched = Storage.Stretched.Get();
                if( Storage.Proportional.IsAssigned() )
                    Proportional = Storage.Proportional.Get();
                if( Storage.AntiAlias.IsAssigned() )
                    AntiAlias = Storage.AntiAlias.Get();
                
                (Storage as IDisposable)?.Dispose();
            }
		    
			base.VCL_PopulateFromStorage();
		}

		[Editor(typeof(Ixvotix.Design.UserLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("Specifies the image that appears on the image control.")]
		public SignalLab.GPImage Picture
		{
			get { return __m_VCL_Picture; }
			// Removes the old Picture child, then wraps the new value under the name Picture with
			// this control as parent.
			set
			{
				Remove_VCL_Child(__m_VCL_Picture);
				__m_VCL_Picture = new SignalLab.GPImage( this, "Picture", value );
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.UserLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Description("Indicates whether the image should be changed so that it exactly fits the bounds of the image control.")]
        [DefaultValue(false)]
        public bool Stretched
		{
			// Checks parked storage first, then the native integer property (any non-zero value is
			// true), and returns false when neither exists.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.Stretched.Get();

				if( Get_Own_Handle() != IntPtr.Zero )
                    return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Stretched" ) != 0;

                return false;
			}
			// With no handle and no storage the value goes into new storage; with storage present
			// it is parked even if a handle exists; only otherwise is it written to the handle as
			// 1 or 0.
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if(( Get_Own_Handle() == IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Stretched.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Stretched", value ? (1) : (0) );
			}
		}
		
		/// <summary>
		/// Follows the same storage-first read and write rules as Stretched, under the native name
		/// Proportional.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.UserLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("Indicates whether the image should be changed, without distortion, so that it fits the bounds of the image control.")]
        [DefaultValue(false)]
        public bool Proportional
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.Proportional.Get();

				if( Get_Own_Handle() != IntPtr.Zero )
                    return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Proportional" ) != 0;

                return false;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if(( Get_Own_Handle() == IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Proportional.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Proportional", value ? (1) : (0) );
			}
		}
		
		/// <summary>
		/// Follows the same storage-first rules as Stretched, under the native name AntiAlias.
		/// </summary>
		[Editor(typeof(Ixvotix.Design.UserLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
        [DefaultValue(false)]
        public bool AntiAlias
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.AntiAlias.Get();

				if( Get_Own_Handle() != IntPtr.Zero )
                    return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "AntiAlias" ) != 0;

                return false;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if(( Get_Own_Handle() == IntPtr.Zero ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.AntiAlias.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "AntiAlias", value ? (1) : (0) );
			}
		}
		
        /// <summary>
        /// Discards any parked values without applying them, then lets the Picture child and the
        /// base class drop their own storage.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
			if( __VCL_TMP_Storage__ != null )
			{
				(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
				__VCL_TMP_Storage__ = null;
			}
			
			// Relies on the Picture child that every constructor creates through
			// _VCL_InitializeDefaults.
			__m_VCL_Picture.VCL_DestroyIntStorge();
			
			base.VCL_DestroyIntStorge();
        }
        
		/// <summary>
		/// Has no effect while m_InUpdate is non-zero, as it is inside most constructors.
		/// </summary>
		public override void MakeVCLInstance([ MarshalAs(UnmanagedType.U1) ] bool FromAddRange )
        {
            if( m_InUpdate == 0 )
            {
                _VCL_InitializeDefaults( false, false );

                // Parked values are dropped after initialization unless FromAddRange is true.
                if( FromAddRange == false )
                    VCL_DestroyIntStorge();
            }
        }

		/// <summary>
		/// Non-virtual: each subclass hides it with its own version, and that version ends by
		/// calling this one with Opened true.
		/// </summary>
		protected void _VCL_InitializeDefaults( [ MarshalAs(UnmanagedType.U1) ] bool FormInitSection, [ MarshalAs(UnmanagedType.U1) ] bool Opened )
		{
			TULImage._LoadVCLLibrary_();

			// The third argument is true in design mode or when no update is in progress; Opened
			// true skips this step, so a subclass that opened its own class name does not also
			// open TULImage.
			if(!Opened)
				OpenVcl( "TULImage", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ) );
			
			if( Get_VCL_Handle() != IntPtr.Zero )
			{
				// fInInit is saved before the default size assignment and restored after it, so
				// setting Size here leaves that flag as it was.
				bool Local__Temp_fInInit = fInInit;
				Size = new Size( 240, 200 ); // VCLSetSizeDefault
				fInInit = Local__Temp_fInInit;
			}
			
			// Removes any existing Picture child and creates a fresh one, so re-running
			// initialization from MakeVCLInstance resets the picture.
			Remove_VCL_Child(__m_VCL_Picture);
			__m_VCL_Picture = new SignalLab.GPImage( this, "Picture" );
			
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		
		/// <summary>
		/// Initializes with Opened true, so this constructor opens no native object.
		/// </summary>
		public Image( IComponent root, [ MarshalAs(UnmanagedType.U1) ] bool FormInitSection, [ MarshalAs(UnmanagedType.U1) ] bool AOwnHandleAllocated ) : 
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
		
		public Image( IComponent root, [ MarshalAs(UnmanagedType.U1) ] bool FormInitSection ) : 
				base( root, FormInitSection, false )
		{
			bool Constructed = false;
			try
			{
				// m_InUpdate is raised during initialization, so OpenVcl gets false as its third
				// argument unless in design mode.
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				Constructed = true;
			}
			
			finally
			{
				// If initialization throws, the base class is disposed and the exception continues
				// to the caller.
				if( Constructed == false )
					base.Dispose( true );
			}
		}
		
		/// <summary>
		/// Unlike the root and container constructors, this one does not raise m_InUpdate.
		/// </summary>
		public Image( [ MarshalAs(UnmanagedType.U1) ] bool FormInitSection ) : 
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
		
		public Image( IContainer container ) : 
				base( container )
		{
			bool Constructed = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null, false );
				--m_InUpdate;
				Constructed = true;
			}
			
			finally
			{
				if( Constructed == false )
					base.Dispose( true );
			}
		}
		
		public Image( IComponent root ) : 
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
		/// Initializes with Opened true and opens nothing; the parameterless subclass constructors
		/// chain here through base(100) and open their own class name.
		/// </summary>
		public Image( int Dummy ) :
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

		public Image() :
				base( 100 )
		{
			bool Constructed = false;
			try
			{
				// Opens TULImage itself, because Opened is false.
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
		/// Returns at once if already disposed; otherwise disposes parked storage and the Picture
		/// child, without clearing either field.
		/// </summary>
		void _Dispose( [ MarshalAs(UnmanagedType.U1) ] bool Dummy )
		{
			if( m_IsDisposed )
				return;

			if( __VCL_TMP_Storage__ != null )
			{
				(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
			}
			
			__m_VCL_Picture?.Dispose();
		}

		/// <summary>
		/// Managed children are disposed only when disposing is true; base disposal sits in
		/// finally, so it runs even if child disposal throws.
		/// </summary>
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
