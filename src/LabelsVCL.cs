/*
 * Wraps native label objects, opened by class name as "TULLabel" or "TULLabelLayer", and mirrors
 * their properties into .NET. BasicLabel holds Font, Angle and StretchMode; Angle and StretchMode
 * go to the native handle when one exists and otherwise to a temporary storage object, which
 * VCL_PopulateFromStorage later writes into the handle. Label adds an OpenWire InputPin,
 * LabelLayer opens a different native class, and BasicLabelElement adds Position and Size
 * sub-objects. Each constructor runs its class's own _VCL_InitializeDefaults, which chains to the
 * base version with Opened true, so only the most derived call can open the native object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using Ixvotix.SignalLab;
using OpenWire.Proxy;

namespace Ixvotix.UserLabBasic
{
//---------------------------------------------------------------------------
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[ToolboxBitmap(typeof(Label))]
[ToolboxItem(true)]
[Description( "Rotatable label." )]
[Designer(typeof(Ixvotix.Design.UserLabBasic.LocalControlDesigner))]
public class Label : BasicLabel
{
protected override int GetIntTextType()
{
	return 1;
}

/// <summary>
/// Backing field for InputPin; it is rebuilt on every initialization and on every assignment to
/// InputPin.
/// </summary>
OpenWire.Proxy.SinkPin __m_VCL_InputPin;

[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Browsable(true)]
[Category( "OpenWire" )]
[Description( "The text input pin of the component." )]
public OpenWire.Proxy.SinkPin InputPin
{
	get { return __m_VCL_InputPin; }
	// The assigned pin is not stored directly. A new SinkPin is built around it and bound to this
	// component, then registered in place of the previous pin, which is deleted and disposed.
	set
	{
		SinkPin prevPin = __m_VCL_InputPin;
		__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
		Pin.OWPinDeleted( prevPin );
		(prevPin as IDisposable)?.Dispose();
		Pin.OWPinRegister( InputPin );
	}
}

/// <summary>
/// Registers this class's pin before the base class registers its pins; _VCL_UnRegisterPins below
/// deletes them in the same order.
/// </summary>
public override void _VCL_RegisterPins()
{
	Pin.OWPinRegister( InputPin );

	base._VCL_RegisterPins();
}	// _VCL_RegisterPins

public override void _VCL_UnRegisterPins()
{
	Pin.OWPinDeleted( InputPin );

	base._VCL_UnRegisterPins();
}	// _VCL_UnRegisterPins

/// <summary>
/// Label has no temporary storage of its own, so this only forwards to BasicLabel, which drops the
/// Angle/StretchMode storage and the font's storage.
/// </summary>
public override void VCL_DestroyIntStorge()
{
	base.VCL_DestroyIntStorge();
}

/// <summary>
/// Acts only when m_InUpdate is 0, i.e. outside the bracket the constructors place around their own
/// initialization. Opened is false here, so the native object is opened. With FromAddRange true the
/// temporary storage is kept for a later VCL_PopulateFromStorage; otherwise it is discarded.
/// </summary>
public override void MakeVCLInstance( bool FromAddRange = false )
{
  if( m_InUpdate == 0 )
  {
		_VCL_InitializeDefaults( false, false );

		if( !FromAddRange )
			VCL_DestroyIntStorge();
  }
}

/// <summary>
/// Because this method hides rather than overrides the base version, each class calls its own copy
/// and then the base one explicitly. A Label therefore runs BasicLabel's defaults twice: once from
/// the base constructor before the open, and again here after it.
/// </summary>
protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
{
	Native.TULLabel._LoadVCLLibrary_();
	// The third OpenVcl argument is false when a constructor has raised m_InUpdate, unless
	// m_FromDesignMode is set.
	if( !Opened )
		base.OpenVcl( "TULLabel", FormInitSection, m_FromDesignMode || (m_InUpdate == 0));

	if( Get_VCL_Handle() != 0 )
	{
		// The current Caption is copied into Text; fInInit is saved and restored around the
		// assignment, so whatever the Text setter does to it doesn't outlive this step.
		bool prevInInit = fInInit;
		Text = Vcl.Native.Access.VCL_GetStringProperty( Get_VCL_Handle(), "Caption" );
		fInInit = prevInInit;
	}

	// The pin is rebuilt and registered on every initialization, so each native instance gets a
	// registered InputPin; the pin of an earlier initialization is deleted and disposed first.
	if( __m_VCL_InputPin != null )
		Pin.OWPinDeleted( InputPin );
	(__m_VCL_InputPin as IDisposable)?.Dispose();
	__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
	Pin.OWPinRegister( InputPin );

	base._VCL_InitializeDefaults( FormInitSection, true );
}	// _VCL_InitializeDefaults

/// <summary>
/// Passes Opened true, so this constructor doesn't call OpenVcl itself. If initialization throws,
/// the decrement of m_InUpdate is skipped and the finally block disposes the half-built object
/// through the base class.
/// </summary>
public Label( IComponent root, bool FormInitSection, bool AOwnHandleAllocated ) : base( root, FormInitSection, false )
{
  bool __InitDone = false;
  try
  {
    ++m_InUpdate;
    _VCL_InitializeDefaults( root != null, true );
    --m_InUpdate;
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

/// <summary>
/// m_InUpdate is raised around initialization so that OpenVcl receives false for its third argument
/// (outside design mode) and so that any MakeVCLInstance call made meanwhile does nothing.
/// </summary>
public Label( IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
{
  bool __InitDone = false;
  try
  {
    ++m_InUpdate;
    _VCL_InitializeDefaults( root != null, false );
    --m_InUpdate;
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

/// <summary>
/// Unlike the other constructors, this one leaves m_InUpdate unchanged, so OpenVcl gets true for
/// its third argument when the counter is 0.
/// </summary>
public Label( bool FormInitSection ) : base( FormInitSection )
{
  bool __InitDone = false;
  try
  {
    _VCL_InitializeDefaults( FormInitSection, false );
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

public Label( IContainer container ) : base( container )
{
  bool __InitDone = false;
  try
  {
    ++m_InUpdate;
    _VCL_InitializeDefaults( container != null, false );
    --m_InUpdate;
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

public Label( IComponent root ) : base( root )
{
  bool __InitDone = false;
  try
  {
    ++m_InUpdate;
    _VCL_InitializeDefaults( root != null, false );
    --m_InUpdate;
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

public Label( int Reserved ) : base( 100 )
{
  bool __InitDone = false;
  try
  {
    _VCL_InitializeDefaults( false, true );
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

/// <summary>
/// The base receives 100 and runs its own defaults with Opened true; this call then opens
/// "TULLabel" and re-runs the BasicLabel defaults.
/// </summary>
public Label() : base( 100 )
{
  bool __InitDone = false;
  try
  {
    _VCL_InitializeDefaults( false, false );
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

/// <summary>
/// If the object is already disposed, the early return skips the pin cleanup, but the finally block
/// still runs base.Dispose(true).
/// </summary>
protected override void Dispose( bool Disposing )
{
	if( Disposing )
	{
		try
		{
			if( m_IsDisposed )
				return;

			Pin.OWPinDeleted( InputPin );
			(__m_VCL_InputPin as IDisposable)?.Dispose();
		}
		finally
		{
      base.Dispose( true );
		}
	}
	else
    base.Dispose( Disposing );
}
} //--- class Label	--------

//---------------------------------------------------------------------------
[Description( "Base class for UserLab Labels." )]
[ToolboxItem(false)]
public class BasicLabel : BasicControl
{
/// <summary>
/// Holds Angle and StretchMode while no native handle is available to receive them; only values
/// passed to Set are reported by IsAssigned.
/// </summary>
private class VCL_TMP_STORAGE
{
	public Vcl.VclTmpStorage<double> Angle;
	public Vcl.VclTmpStorage<TextStretchMode> StretchMode;
}

/// <summary>
/// While this field is non-null, the Angle and StretchMode getters and setters use it instead of
/// the native handle.
/// </summary>
private VCL_TMP_STORAGE __VCL_TMP_Storage__;

public override bool Get_Has_Storage() // MarshalAs( UnmanagedType.U1 )
{
	return (__VCL_TMP_Storage__ != null);
}

/// <summary>
/// Creates the storage only once. The current values are read into it before the field is assigned,
/// because once the field is set the getters return the stored values rather than reading the
/// handle.
/// </summary>
public override void VCL_PopulateStorage( bool InvalidateHandle ) // MarshalAs( UnmanagedType.U1 )
{
	if( __VCL_TMP_Storage__ == null )
	{
		VCL_TMP_STORAGE TmpStorage = new VCL_TMP_STORAGE();
		if( Get_Own_Handle() != 0 )
		{
			TmpStorage.Angle.Set( Angle );
			TmpStorage.StretchMode.Set( StretchMode );
		}
		__VCL_TMP_Storage__ = TmpStorage;
	}
	base.VCL_PopulateStorage( InvalidateHandle );
}	// VCL_PopulateStorage

/// <summary>
/// Nothing is written unless a handle exists. The field is cleared before the assignments so that
/// the Angle and StretchMode setters reach the native handle instead of writing back into the
/// storage. Example: Angle set to 45 with no handle is stored; once a handle exists, this call
/// sends 45 to the native "Angle" property.
/// </summary>
public override void VCL_PopulateFromStorage()
{
	if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
	{
		VCL_TMP_STORAGE TmpStorage = __VCL_TMP_Storage__;
		__VCL_TMP_Storage__ = null;
		if( TmpStorage.Angle.IsAssigned() )
			Angle = TmpStorage.Angle.Get();
		if( TmpStorage.StretchMode.IsAssigned() )
			StretchMode = TmpStorage.StretchMode.Get();
		(TmpStorage as IDisposable)?.Dispose();
	}
	base.VCL_PopulateFromStorage();
}	// VCL_PopulateFromStorage

/// <summary>
/// Backing field for Font; it is replaced on every initialization and on every assignment to Font.
/// </summary>
ControlFont __m_VCL_Font;

[Description( "Specifies the font for the label." )]
[Browsable(true)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Editor( typeof(Ixvotix.Design.UserLabBasic.LocalPropertyEditor), typeof(UITypeEditor) )]
public ControlFont Font
{
	get { return __m_VCL_Font; }

	// The previous font is removed as a child before the new wrapper, built around the assigned
	// value, is stored.
	set	{ Remove_VCL_Child( __m_VCL_Font ); __m_VCL_Font = new ControlFont( this, "Font", value ); }
}

[Description( "Specifies the angle of the label." )]
[Browsable(true)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Editor( typeof(Ixvotix.Design.UserLabBasic.LocalPropertyEditor), typeof(UITypeEditor) )]
public double Angle
{
  // The getter reads storage first, then the handle, and returns 0.0 when there is neither.
  get
  {
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.Angle.Get();

	  if( Get_Own_Handle() != 0 )
		  return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Angle" );

    return 0.0;
  }
  // With no handle, storage is created on first use. If storage already exists, a write goes there
  // even when a handle is now present, and reaches the handle only through
  // VCL_PopulateFromStorage.
  set
  {
	  if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
		  __VCL_TMP_Storage__ = new VCL_TMP_STORAGE();

		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.Angle.Set( value );
    else
		  Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Angle", value );
	}
}

[Description( "Specifies the text stretch mode." )]
[DefaultValue( default(TextStretchMode) )]
[Browsable(true)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Editor( typeof(Ixvotix.Design.UserLabBasic.LocalPropertyEditor), typeof(UITypeEditor) )]
public TextStretchMode StretchMode
{
  get
  {
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.StretchMode.Get();

	  if( Get_Own_Handle() != 0 )
		  return (TextStretchMode) Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "StretchMode" );

    return default(TextStretchMode);
  }
  set
  {
	  if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
		  __VCL_TMP_Storage__ = new VCL_TMP_STORAGE();

		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.StretchMode.Set( value );
    else
		  Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "StretchMode", (int) value );
	}
}

/// <summary>
/// The storage is discarded without writing its values to the handle; the font's storage is dropped
/// next, then the base class's.
/// </summary>
public override void VCL_DestroyIntStorge()
{
	if( __VCL_TMP_Storage__ != null )
	{
		VCL_TMP_STORAGE TmpStorage = __VCL_TMP_Storage__;
		(TmpStorage as IDisposable)?.Dispose();
		__VCL_TMP_Storage__ = null;
	}
	__m_VCL_Font.VCL_DestroyIntStorge();

	base.VCL_DestroyIntStorge();
}
/// <summary>
/// Size is set to 125 by 25 only when a handle already exists, so the first call, made from the
/// base constructor before any open, leaves it alone. fInInit is restored after the assignment.
/// </summary>
protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
{
	if( Get_VCL_Handle() != 0 )
	{
		bool prevInInit = fInInit;
		Size = new Size(125, 25);
		fInInit = prevInInit;
	}
	
	// This method runs more than once per object, so the previous font child is removed before a
	// fresh one is created.
	Remove_VCL_Child( __m_VCL_Font );
	__m_VCL_Font = new ControlFont( this, "Font" );
	
	base._VCL_InitializeDefaults( FormInitSection, true );
}	// _VCL_InitializeDefaults

/// <summary>
/// The base gets false for its own third argument, while this class's initialization gets Opened
/// true.
/// </summary>
public BasicLabel( IComponent root, bool FormInitSection, bool AOwnHandleAllocated ) : base( root, FormInitSection, false )
{
  bool __InitDone = false;
  try
  {
    ++m_InUpdate;
    _VCL_InitializeDefaults( root != null, true );
    --m_InUpdate;
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

public BasicLabel( IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
{
  bool __InitDone = false;
  try
  {
    ++m_InUpdate;
    _VCL_InitializeDefaults( root != null, false );
    --m_InUpdate;
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

public BasicLabel( bool FormInitSection ) : base( FormInitSection )
{
  bool __InitDone = false;
  try
  {
    _VCL_InitializeDefaults( FormInitSection, false );
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

public BasicLabel( IContainer container ) : base( container )
{
  bool __InitDone = false;
  try
  {
    ++m_InUpdate;
    _VCL_InitializeDefaults( container != null, false );
    --m_InUpdate;
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

public BasicLabel( IComponent root ) : base( root )
{
  bool __InitDone = false;
  try
  {
    ++m_InUpdate;
    _VCL_InitializeDefaults( root != null, false );
    --m_InUpdate;
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

public BasicLabel( int Reserved ) : base( 100 )
{
  bool __InitDone = false;
  try
  {
    _VCL_InitializeDefaults( false, true );
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

public BasicLabel() : base( 100 )
{
  bool __InitDone = false;
  try
  {
    _VCL_InitializeDefaults( false, false );
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

/// <summary>
/// The early return for an already-disposed object still runs the finally block. Only this class's
/// cleanup of the storage and the font is skipped.
/// </summary>
protected override void Dispose( bool Disposing )
{
	if( Disposing )
	{
		try
		{
			if( m_IsDisposed )
				return;

			if( __VCL_TMP_Storage__ != null )
				(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
			
			((IDisposable)__m_VCL_Font)?.Dispose();
		}
		finally
		{
      base.Dispose( true );
		}
	}
	else
    base.Dispose( Disposing );
}
} //--- class BasicLabel	--------

//---------------------------------------------------------------------------
[ToolboxItem(false)]
[Description( "Layer drawing rotatable label." )]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
public class LabelLayer : Label
{
public override void VCL_DestroyIntStorge()
{
	base.VCL_DestroyIntStorge();
}

/// <summary>
/// Same flow as in Label, but C# binds the call to LabelLayer's own _VCL_InitializeDefaults, so the
/// layer class is the one opened.
/// </summary>
public override void MakeVCLInstance( bool FromAddRange = false )
{
  if( m_InUpdate == 0 )
  {
		_VCL_InitializeDefaults( false, false );

		if( !FromAddRange )
			VCL_DestroyIntStorge();
  }
}

/// <summary>
/// Loads and opens "TULLabelLayer", then calls Label's version with Opened true. Label then skips
/// its own open of "TULLabel" but still reads Caption and rebuilds InputPin.
/// </summary>
protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
{
	Native.TULLabelLayer._LoadVCLLibrary_();
	if( !Opened )
		base.OpenVcl( "TULLabelLayer", FormInitSection, m_FromDesignMode || (m_InUpdate == 0));

	base._VCL_InitializeDefaults( FormInitSection, true );
}	// _VCL_InitializeDefaults

public LabelLayer( IComponent root, bool FormInitSection, bool AOwnHandleAllocated ) : base( root, FormInitSection, false )
{
  bool __InitDone = false;
  try
  {
    ++m_InUpdate;
    _VCL_InitializeDefaults( root != null, true );
    --m_InUpdate;
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

public LabelLayer( IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
{
  bool __InitDone = false;
  try
  {
    ++m_InUpdate;
    _VCL_InitializeDefaults( root != null, false );
    --m_InUpdate;
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

public LabelLayer( bool FormInitSection ) : base( FormInitSection )
{
  bool __InitDone = false;
  try
  {
    _VCL_InitializeDefaults( FormInitSection, false );
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

public LabelLayer( IComponent root ) : base( root )
{
  bool __InitDone = false;
  try
  {
    ++m_InUpdate;
    _VCL_InitializeDefaults( root != null, false );
    --m_InUpdate;
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

public LabelLayer( int Reserved ) : base( 100 )
{
  bool __InitDone = false;
  try
  {
    _VCL_InitializeDefaults( false, true );
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

/// <summary>
/// Construction runs BasicLabel's defaults and then Label's (unopened) through base(100), then
/// opens the layer object here, which re-runs both base initializations.
/// </summary>
public LabelLayer() : base( 100 )
{
  bool __InitDone = false;
  try
  {
    _VCL_InitializeDefaults( false, false );
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

} //--- class LabelLayer	--------

//---------------------------------------------------------------------------

[Description( "Base class for UserLab Label elements." )]
[ToolboxItem(false)]
public class BasicLabelElement : BasicLabel
{
/// <summary>
/// Backing field for Position; it is recreated on every initialization.
/// </summary>
ElementOffsets __m_VCL_Position;

[Description( "Specifies the X,Y position of the element." )]
[Browsable(true)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Editor( typeof(Ixvotix.Design.UserLabBasic.LocalPropertyEditor), typeof(UITypeEditor) )]
public ElementOffsets Position
{
	get { return __m_VCL_Position; }
	set	{ Remove_VCL_Child( __m_VCL_Position ); __m_VCL_Position = new ElementOffsets( this, "Position", value ); }
}

/// <summary>
/// This Size hides the inherited one. The Size = new Size(125, 25) in BasicLabel's code still binds
/// to the inherited member.
/// </summary>
Element2DSize __m_VCL_Size;

[Description( "Specifies the size of the element." )]
[Browsable(true)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Editor( typeof(Ixvotix.Design.UserLabBasic.LocalPropertyEditor), typeof(UITypeEditor) )]
public Element2DSize Size
{
	get { return __m_VCL_Size; }
	set	{ Remove_VCL_Child( __m_VCL_Size ); __m_VCL_Size = new Element2DSize( this, "Size", value ); }
}

/// <summary>
/// Drops Position's and Size's storage before the font and the Angle/StretchMode storage handled by
/// BasicLabel.
/// </summary>
public override void VCL_DestroyIntStorge()
{
	__m_VCL_Position.VCL_DestroyIntStorge();
	__m_VCL_Size.VCL_DestroyIntStorge();
	base.VCL_DestroyIntStorge();
}

/// <summary>
/// Both children are removed before being recreated, because this method also runs again when a
/// derived initialization chains into it.
/// </summary>
protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
{
	Remove_VCL_Child( __m_VCL_Position );
	__m_VCL_Position = new ElementOffsets( this, "Position" );

	Remove_VCL_Child( __m_VCL_Size );
	__m_VCL_Size = new Element2DSize( this, "Size" );

	base._VCL_InitializeDefaults( FormInitSection, true );
}	// _VCL_InitializeDefaults

public BasicLabelElement( IComponent root, bool FormInitSection, bool AOwnHandleAllocated ) : base( root, FormInitSection, false )
{
  bool __InitDone = false;
  try
  {
    ++m_InUpdate;
    _VCL_InitializeDefaults( root != null, true );
    --m_InUpdate;
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

public BasicLabelElement( IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
{
  bool __InitDone = false;
  try
  {
    ++m_InUpdate;
    _VCL_InitializeDefaults( root != null, false );
    --m_InUpdate;
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

public BasicLabelElement( bool FormInitSection ) : base( FormInitSection )
{
  bool __InitDone = false;
  try
  {
    _VCL_InitializeDefaults( FormInitSection, false );
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

public BasicLabelElement( IContainer container ) : base( container )
{
  bool __InitDone = false;
  try
  {
    ++m_InUpdate;
    _VCL_InitializeDefaults( container != null, false );
    --m_InUpdate;
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

public BasicLabelElement( IComponent root ) : base( root )
{
  bool __InitDone = false;
  try
  {
    ++m_InUpdate;
    _VCL_InitializeDefaults( root != null, false );
    --m_InUpdate;
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

public BasicLabelElement( int Reserved ) : base( 100 )
{
  bool __InitDone = false;
  try
  {
    _VCL_InitializeDefaults( false, true );
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

public BasicLabelElement() : base( 100 )
{
  bool __InitDone = false;
  try
  {
    _VCL_InitializeDefaults( false, false );
    __InitDone = true;
  }
  finally
  {
    if( !__InitDone )
      base.Dispose( true );
  }
}

/// <summary>
/// Position and Size are disposed before the base releases the font and storage; an
/// already-disposed object skips straight to base.Dispose(true).
/// </summary>
protected override void Dispose( bool Disposing )
{
	if( Disposing )
	{
		try
		{
			if( m_IsDisposed )
				return;

			((IDisposable)__m_VCL_Position)?.Dispose();
			((IDisposable)__m_VCL_Size)?.Dispose();
		}
		finally
		{
      base.Dispose( true );
		}
	}
	else
    base.Dispose( Disposing );
}
} //--- class BasicLabelElement	--------

//---------------------------------------------------------------------------
}
