/*
 * Exposes a Java customization object for the ID-scan screens to managed code. Each property names
 * one instance field on the Java class, with its JNI type code, and reads or writes it directly
 * through the shared static _members table. Plain int, float and boolean values are copied across
 * on every access. Typeface properties move object references, so their accessors must create and
 * release JNI references in a fixed order. Nothing is cached on the managed side, and each
 * accessor needs the Java handle that the parameterless constructor sets.
 */
using System;

using Android.Runtime;
using Java.Interop;

using Android.Graphics;

namespace Com.Facetec.Zoom.Sdk
{
    /// <summary>
    /// Sealed, so GetType() in the constructor always returns this exact type and no managed
    /// subclass can change which Java class is instantiated.
    /// </summary>
    [Register("com/facetec/zoom/sdk/ZoomIDScanCustomization", DoNotGenerateAcw = true)]
    public sealed class ZoomIDScanCustomization : global::Java.Lang.Object
	{
        /// <summary>
        /// Handle of the Java class named in _members; new hides the base member of the same name
        /// so this type reports its own class.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the runtime the same _members table the accessors use, so lookups made through the
        /// base class resolve against this Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType both come from _members, so the Java class and managed
        /// type reported here always agree with the registration above.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object instead of creating one; transfer tells the base class
        /// whether it takes over javaReference or makes its own reference to it.
        /// </summary>
        internal ZoomIDScanCustomization(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("activeTorchButtonImage")]
        public int ActiveTorchButtonImage
        {
            // Each get crosses into Java and reads the live field, so two reads can differ if the
            // field is changed between them.
            get
            {
                return _members.InstanceFields.GetInt32Value("activeTorchButtonImage.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("activeTorchButtonImage.I", this, value);
            }
        }
        /// <summary>
        /// The colour fields are plain ints passed through unchanged; no conversion to or from
        /// Android.Graphics.Color happens here, so callers supply the int form themselves.
        /// </summary>
        [Register("buttonBackgroundDisabledColor")]
        public int ButtonBackgroundDisabledColor
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("buttonBackgroundDisabledColor.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("buttonBackgroundDisabledColor.I", this, value);
            }
        }
        [Register("buttonBackgroundHighlightColor")]
        public int ButtonBackgroundHighlightColor
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("buttonBackgroundHighlightColor.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("buttonBackgroundHighlightColor.I", this, value);
            }
        }
        [Register("buttonBackgroundNormalColor")]
        public int ButtonBackgroundNormalColor
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("buttonBackgroundNormalColor.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("buttonBackgroundNormalColor.I", this, value);
            }
        }
        [Register("buttonBorderColor")]
        public int ButtonBorderColor
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("buttonBorderColor.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("buttonBorderColor.I", this, value);
            }
        }
        /// <summary>
        /// Widths, radii and text sizes are ints too, and this setter checks no range, so a
        /// negative value reaches the Java field unchanged.
        /// </summary>
        [Register("buttonBorderWidth")]
        public int ButtonBorderWidth
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("buttonBorderWidth.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("buttonBorderWidth.I", this, value);
            }
        }
        [Register("buttonCornerRadius")]
        public int ButtonCornerRadius
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("buttonCornerRadius.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("buttonCornerRadius.I", this, value);
            }
        }
        /// <summary>
        /// Typeface properties hold a Java object rather than a value, so both accessors manage JNI
        /// references explicitly instead of copying a number.
        /// </summary>
        [Register("buttonFont")]
        public global::Android.Graphics.Typeface ButtonFont
        {
            get
            {
                // GetObjectValue returns a local reference to the field's Typeface;
                // TransferLocalRef hands ownership of that reference to GetObject rather than
                // leaving it for this getter to delete.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface>(_members.InstanceFields.GetObjectValue("buttonFont.Landroid/graphics/Typeface;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // ToLocalJniHandle gives a local reference to the Java peer of value, which the
                // field setter needs in the form of a JniObjectReference.
                var __id_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    // Once SetValue stores the Typeface, the Java field keeps the object reachable
                    // on its own, so the local reference can be deleted right after.
                    _members.InstanceFields.SetValue("buttonFont.Landroid/graphics/Typeface;", this, new JniObjectReference(__id_value));
                }
                finally
                {
                    // The finally block deletes the local reference even when SetValue throws;
                    // without it each set would leak one local reference, and many sets within one
                    // native frame could overflow the local reference table.
                    JNIEnv.DeleteLocalRef(__id_value);
                }
            }
        }
        /// <summary>
        /// Float fields use GetSingleValue and the .F key suffix; the value is copied as a 32-bit
        /// float, so this relative width keeps whatever value the caller passes, with no clamping
        /// here.
        /// </summary>
        [Register("buttonRelativeWidth")]
        public float ButtonRelativeWidth
        {
            get
            {
                return _members.InstanceFields.GetSingleValue("buttonRelativeWidth.F", this);
            }
            set
            {
                _members.InstanceFields.SetValue("buttonRelativeWidth.F", this, value);
            }
        }
        [Register("buttonTextDisabledColor")]
        public int ButtonTextDisabledColor
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("buttonTextDisabledColor.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("buttonTextDisabledColor.I", this, value);
            }
        }
        [Register("buttonTextHighlightColor")]
        public int ButtonTextHighlightColor
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("buttonTextHighlightColor.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("buttonTextHighlightColor.I", this, value);
            }
        }
        [Register("buttonTextNormalColor")]
        public int ButtonTextNormalColor
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("buttonTextNormalColor.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("buttonTextNormalColor.I", this, value);
            }
        }
        [Register("buttonTextSize")]
        public int ButtonTextSize
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("buttonTextSize.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("buttonTextSize.I", this, value);
            }
        }
        /// <summary>
        /// Spacing fields are floats, unlike the int sizes beside them, so fractional spacing is
        /// kept while sizes are whole numbers.
        /// </summary>
        [Register("buttonTextSpacing")]
        public float ButtonTextSpacing
        {
            get
            {
                return _members.InstanceFields.GetSingleValue("buttonTextSpacing.F", this);
            }
            set
            {
                _members.InstanceFields.SetValue("buttonTextSpacing.F", this, value);
            }
        }
        /// <summary>
        /// The capture frame's radius, stroke colour and stroke width are three separate fields;
        /// setting one leaves the other two as they were on the Java object.
        /// </summary>
        [Register("captureFrameCornerRadius")]
        public int CaptureFrameCornerRadius
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("captureFrameCornerRadius.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("captureFrameCornerRadius.I", this, value);
            }
        }
        [Register("captureFrameStrokeColor")]
        public int CaptureFrameStrokeColor
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("captureFrameStrokeColor.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("captureFrameStrokeColor.I", this, value);
            }
        }
        [Register("captureFrameStrokeWidth")]
        public int CaptureFrameStrokeWidth
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("captureFrameStrokeWidth.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("captureFrameStrokeWidth.I", this, value);
            }
        }
        [Register("captureScreenBackgroundColor")]
        public int CaptureScreenBackgroundColor
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("captureScreenBackgroundColor.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("captureScreenBackgroundColor.I", this, value);
            }
        }
        /// <summary>
        /// Same reference handling as ButtonFont: the getter hands its local reference to
        /// GetObject, and the setter deletes its own local reference in finally.
        /// </summary>
        [Register("captureScreenFocusMessageFont")]
        public global::Android.Graphics.Typeface CaptureScreenFocusMessageFont
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface>(_members.InstanceFields.GetObjectValue("captureScreenFocusMessageFont.Landroid/graphics/Typeface;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                var __id_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("captureScreenFocusMessageFont.Landroid/graphics/Typeface;", this, new JniObjectReference(__id_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(__id_value);
                }
            }
        }
        [Register("captureScreenFocusMessageTextColor")]
        public int CaptureScreenFocusMessageTextColor
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("captureScreenFocusMessageTextColor.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("captureScreenFocusMessageTextColor.I", this, value);
            }
        }
        [Register("captureScreenFocusMessageTextSize")]
        public int CaptureScreenFocusMessageTextSize
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("captureScreenFocusMessageTextSize.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("captureScreenFocusMessageTextSize.I", this, value);
            }
        }
        [Register("captureScreenFocusMessageTextSpacing")]
        public float CaptureScreenFocusMessageTextSpacing
        {
            get
            {
                return _members.InstanceFields.GetSingleValue("captureScreenFocusMessageTextSpacing.F", this);
            }
            set
            {
                _members.InstanceFields.SetValue("captureScreenFocusMessageTextSpacing.F", this, value);
            }
        }
        [Register("captureScreenForegroundColor")]
        public int CaptureScreenForegroundColor
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("captureScreenForegroundColor.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("captureScreenForegroundColor.I", this, value);
            }
        }
        /// <summary>
        /// The capture and review screens each have their own text-background border, fill and
        /// corner fields, so styling one screen does not carry over to the other.
        /// </summary>
        [Register("captureScreenTextBackgroundBorderColor")]
        public int CaptureScreenTextBackgroundBorderColor
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("captureScreenTextBackgroundBorderColor.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("captureScreenTextBackgroundBorderColor.I", this, value);
            }
        }
        [Register("captureScreenTextBackgroundBorderWidth")]
        public int CaptureScreenTextBackgroundBorderWidth
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("captureScreenTextBackgroundBorderWidth.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("captureScreenTextBackgroundBorderWidth.I", this, value);
            }
        }
        [Register("captureScreenTextBackgroundColor")]
        public int CaptureScreenTextBackgroundColor
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("captureScreenTextBackgroundColor.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("captureScreenTextBackgroundColor.I", this, value);
            }
        }
        [Register("captureScreenTextBackgroundCornerRadius")]
        public int CaptureScreenTextBackgroundCornerRadius
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("captureScreenTextBackgroundCornerRadius.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("captureScreenTextBackgroundCornerRadius.I", this, value);
            }
        }
        [Register("headerFont")]
        public global::Android.Graphics.Typeface HeaderFont
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface>(_members.InstanceFields.GetObjectValue("headerFont.Landroid/graphics/Typeface;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                var __id_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("headerFont.Landroid/graphics/Typeface;", this, new JniObjectReference(__id_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(__id_value);
                }
            }
        }
        [Register("headerTextSize")]
        public int HeaderTextSize
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("headerTextSize.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("headerTextSize.I", this, value);
            }
        }
        [Register("headerTextSpacing")]
        public float HeaderTextSpacing
        {
            get
            {
                return _members.InstanceFields.GetSingleValue("headerTextSpacing.F", this);
            }
            set
            {
                _members.InstanceFields.SetValue("headerTextSpacing.F", this, value);
            }
        }
        /// <summary>
        /// Pairs with ActiveTorchButtonImage; the two are stored in separate int fields, and
        /// neither setter touches the other.
        /// </summary>
        [Register("inactiveTorchButtonImage")]
        public int InactiveTorchButtonImage
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("inactiveTorchButtonImage.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("inactiveTorchButtonImage.I", this, value);
            }
        }
        /// <summary>
        /// Despite the plural name, this maps to a single int field,
        /// reviewScreenBackgroundColors.I, so it holds one value, not a list.
        /// </summary>
        [Register("reviewScreenBackgroundColors")]
        public int ReviewScreenBackgroundColors
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("reviewScreenBackgroundColors.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("reviewScreenBackgroundColors.I", this, value);
            }
        }
        [Register("reviewScreenForegroundColor")]
        public int ReviewScreenForegroundColor
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("reviewScreenForegroundColor.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("reviewScreenForegroundColor.I", this, value);
            }
        }
        [Register("reviewScreenTextBackgroundBorderColor")]
        public int ReviewScreenTextBackgroundBorderColor
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("reviewScreenTextBackgroundBorderColor.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("reviewScreenTextBackgroundBorderColor.I", this, value);
            }
        }
        [Register("reviewScreenTextBackgroundBorderWidth")]
        public int ReviewScreenTextBackgroundBorderWidth
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("reviewScreenTextBackgroundBorderWidth.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("reviewScreenTextBackgroundBorderWidth.I", this, value);
            }
        }
        [Register("reviewScreenTextBackgroundColor")]
        public int ReviewScreenTextBackgroundColor
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("reviewScreenTextBackgroundColor.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("reviewScreenTextBackgroundColor.I", this, value);
            }
        }
        [Register("reviewScreenTextBackgroundCornerRadius")]
        public int ReviewScreenTextBackgroundCornerRadius
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("reviewScreenTextBackgroundCornerRadius.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("reviewScreenTextBackgroundCornerRadius.I", this, value);
            }
        }
        /// <summary>
        /// As with the review screen, the selection screen's background setting is one int field
        /// under a plural name.
        /// </summary>
        [Register("selectionScreenBackgroundColors")]
        public int SelectionScreenBackgroundColors
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("selectionScreenBackgroundColors.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("selectionScreenBackgroundColors.I", this, value);
            }
        }
        [Register("selectionScreenBrandingImage")]
        public int SelectionScreenBrandingImage
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("selectionScreenBrandingImage.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("selectionScreenBrandingImage.I", this, value);
            }
        }
        [Register("selectionScreenForegroundColor")]
        public int SelectionScreenForegroundColor
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("selectionScreenForegroundColor.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("selectionScreenForegroundColor.I", this, value);
            }
        }
        /// <summary>
        /// The only boolean field, read with GetBooleanValue under the .Z key, Z being the JNI code
        /// for boolean. It is stored apart from SelectionScreenBrandingImage, and this wrapper does
        /// not link the two.
        /// </summary>
        [Register("showSelectionScreenBrandingImage")]
        public bool ShowSelectionScreenBrandingImage
        {
            get
            {
                return _members.InstanceFields.GetBooleanValue("showSelectionScreenBrandingImage.Z", this);
            }
            set
            {
                _members.InstanceFields.SetValue("showSelectionScreenBrandingImage.Z", this, value);
            }
        }
        /// <summary>
        /// SubtextFont, like HeaderFont, follows the ButtonFont pattern, with its own local
        /// reference created and deleted inside a single set.
        /// </summary>
        [Register("subtextFont")]
        public global::Android.Graphics.Typeface SubtextFont
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface>(_members.InstanceFields.GetObjectValue("subtextFont.Landroid/graphics/Typeface;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                var __id_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("subtextFont.Landroid/graphics/Typeface;", this, new JniObjectReference(__id_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(__id_value);
                }
            }
        }
        [Register("subtextTextSize")]
        public int SubtextTextSize
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("subtextTextSize.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("subtextTextSize.I", this, value);
            }
        }
        [Register("subtextTextSpacing")]
        public float SubtextTextSpacing
        {
            get
            {
                return _members.InstanceFields.GetSingleValue("subtextTextSpacing.F", this);
            }
            set
            {
                _members.InstanceFields.SetValue("subtextTextSpacing.F", this, value);
            }
        }
        /// <summary>
        /// Static and readonly, so every instance shares one lookup table bound to the Java class
        /// by its JNI name. It is initialized before any instance member runs, which is why the
        /// accessors above can use it even though it is declared after them.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/facetec/zoom/sdk/ZoomIDScanCustomization", typeof(ZoomIDScanCustomization));

        /// <summary>
        /// Creates a new Java object with the no-argument constructor, so every field starts at
        /// whatever default that Java constructor sets.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe ZoomIDScanCustomization() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor was given a zero handle, so a non-zero handle here means a Java
            // peer already exists, and creating another would attach a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance creates the Java object for the type from GetType(), with null
            // meaning no constructor arguments, and returns a local reference to it.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // SetHandle takes ownership of that local reference, so this instance is bound to its
            // Java object before FinishCreateInstance runs with this as an already-bound peer.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes construction with the same ()V signature used above; the two calls must
            // agree on signature and arguments, and the property accessors rely on the handle set
            // just before.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}
	}
}
