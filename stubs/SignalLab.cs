// Stand-in for the SignalLab base library (Ixvotix.SignalLab): outside code that can't be had here.
// BasicControl opens the native object of a control in Vcl.Native.Access and frees it on Dispose;
// the property wrappers only keep the control they belong to.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ixvotix.Native {}
namespace Ixvotix.Basic {}
namespace Ixvotix.Basic.Native {}
namespace Ixvotix.PlugComponents {}

namespace Ixvotix.SignalLab
{
	public enum TextStretchMode { None, Stretch }

	public class VclChild : IDisposable
	{
		internal BasicControl m_Owner;

		public VclChild( BasicControl owner, string name ) { m_Owner = owner; }
		public void VCL_DestroyIntStorge() {}
		public void Dispose() { m_Owner = null; }
	}

	public class ControlFont : VclChild
	{
		public ControlFont( BasicControl owner, string name, ControlFont value = null ) : base( owner, name ) {}
	}

	public class ElementOffsets : VclChild
	{
		public ElementOffsets( BasicControl owner, string name, ElementOffsets value = null ) : base( owner, name ) {}
	}

	public class Element2DSize : VclChild
	{
		public Element2DSize( BasicControl owner, string name, Element2DSize value = null ) : base( owner, name ) {}
	}

	public class GPImage : VclChild
	{
		public GPImage( BasicControl owner, string name, GPImage value = null ) : base( owner, name ) {}
	}

	public class BasicControl : Control
	{
		protected int m_InUpdate;
		protected bool m_FromDesignMode, fInInit, m_IsDisposed;
		nint m_Handle;
		string m_DeferredClass;

		public BasicControl( IComponent root, bool FormInitSection, bool AOwnHandleAllocated ) {}
		public BasicControl( bool FormInitSection ) {}
		public BasicControl( IContainer container ) { container?.Add( this ); }
		public BasicControl( IComponent root ) {}
		public BasicControl( int Reserved ) {}

		// With create false the native object waits for the window handle.
		protected void OpenVcl( string className, bool FormInitSection, bool create )
		{
			m_DeferredClass = create ? null : className;
			if( create )
			{
				Vcl.Native.Access.VCL_FreeObject( m_Handle );
				m_Handle = Vcl.Native.Access.VCL_CreateObject( className );
			}
		}

		protected override void OnHandleCreated( EventArgs e )
		{
			if( m_DeferredClass != null )
			{
				OpenVcl( m_DeferredClass, false, true );
				if( Get_Has_Storage() )
					VCL_PopulateFromStorage();
			}
			base.OnHandleCreated( e );
		}

		protected override void OnTextChanged( EventArgs e )
		{
			if( GetIntTextType() == 1 && m_Handle != 0 )
				Vcl.Native.Access.VCL_SetStringProperty( m_Handle, "Caption", Text );
			base.OnTextChanged( e );
		}

		public nint Get_VCL_Handle() { return m_Handle; }
		public nint Get_Own_Handle() { return m_Handle; }
		public void Remove_VCL_Child( VclChild child ) { if( child != null ) child.m_Owner = null; }
		protected virtual int GetIntTextType() { return 0; }

		public virtual void _VCL_RegisterPins() {}
		public virtual void _VCL_UnRegisterPins() {}
		public virtual void VCL_DestroyIntStorge() {}
		public virtual void MakeVCLInstance( bool FromAddRange = false ) {}
		public virtual bool Get_Has_Storage() { return false; }
		public virtual void VCL_PopulateStorage( bool InvalidateHandle ) {}
		public virtual void VCL_PopulateFromStorage() {}
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened ) {}

		protected override void Dispose( bool disposing )
		{
			if( !m_IsDisposed )
			{
				Vcl.Native.Access.VCL_FreeObject( m_Handle );
				m_Handle = 0;
				m_IsDisposed = true;
			}
			base.Dispose( disposing );
		}
	}
}
