/*
 * Lets C# code read and write the settings a Java object holds for the face-verification guidance
 * screens: colours, typefaces, text sizes, letter spacing, texts and slideshow image resource IDs.
 * Each property reads or writes the Java instance field directly through the shared static
 * _members table. The table is keyed by the field name plus its JNI type signature, so no value is
 * kept on the managed side and every access calls into the Java runtime. Object-valued setters
 * create a temporary local JNI reference, store it in the field, and delete it in a finally block.
 * An instance gets its Java peer in one of two ways: the public constructor runs the Java
 * no-argument constructor, or the internal handle constructor wraps an existing Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Facetec.Zoom.Sdk;

namespace Com.Facetec.Zoom.Sdk
{

    // Metadata.xml XPath class reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']"
    [global::Android.Runtime.Register("com/facetec/zoom/sdk/ZoomGuidanceCustomization", DoNotGenerateAcw = true)]
    public sealed class ZoomGuidanceCustomization : global::Java.Lang.Object
    {

		/// <summary>
		/// <para>Colors definition for background.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='backgroundColors']"
		[Register("backgroundColors")]
		public int BackgroundColors {
			get { return _members.InstanceFields.GetInt32Value ("backgroundColors.I", this); }
			// The value goes straight into the Java object, so a later read through any wrapper of
			// the same Java instance sees it. There is no managed copy to keep in sync.
			set { _members.InstanceFields.SetValue ("backgroundColors.I", this, value); }
		}

		/// <summary>
		/// <para>The color of the button background when it is disabled.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='buttonBackgroundDisabledColor']"
		[Register("buttonBackgroundDisabledColor")]
		public int ButtonBackgroundDisabledColor {
			// Colour fields hold packed Android colour ints with alpha in the top byte. For
			// example, opaque grey 0xFF808080 is the signed int -8355712, so in C# such a literal
			// needs an unchecked cast to int.
			get { return _members.InstanceFields.GetInt32Value ("buttonBackgroundDisabledColor.I", this); }
			set { _members.InstanceFields.SetValue ("buttonBackgroundDisabledColor.I", this, value); }
		}

		/// <summary>
		/// <para>The color of the button background when it is highlighted.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='buttonBackgroundHighlightColor']"
		[Register("buttonBackgroundHighlightColor")]
		public int ButtonBackgroundHighlightColor {
			// The disabled, highlight and normal button backgrounds are three separate Java
			// fields. Setting one leaves the other two as they were.
			get { return _members.InstanceFields.GetInt32Value ("buttonBackgroundHighlightColor.I", this); }
			set { _members.InstanceFields.SetValue ("buttonBackgroundHighlightColor.I", this, value); }
		}

		/// <summary>
		/// <para>The color of the button background when it is in the normal state.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='buttonBackgroundNormalColor']"
		[Register("buttonBackgroundNormalColor")]
		public int ButtonBackgroundNormalColor {
			// Color.argb(255, 0, 128, 0) yields 0xFF008000, which is -16744448 as a signed int.
			// The setter passes that int to the field unchanged.
			get { return _members.InstanceFields.GetInt32Value ("buttonBackgroundNormalColor.I", this); }
			set { _members.InstanceFields.SetValue ("buttonBackgroundNormalColor.I", this, value); }
		}

		/// <summary>
		/// <para>The color of the border around the button.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='buttonBorderColor']"
		[Register("buttonBorderColor")]
		public int ButtonBorderColor {
			get { return _members.InstanceFields.GetInt32Value ("buttonBorderColor.I", this); }
			set { _members.InstanceFields.SetValue ("buttonBorderColor.I", this, value); }
		}

		/// <summary>
		/// <para>The width of the border around the button.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='buttonBorderWidth']"
		[Register("buttonBorderWidth")]
		public int ButtonBorderWidth {
			// The width is an int, so a fractional width such as 1.5 cannot be expressed. Whatever
			// int is assigned, including 0 or a negative number, reaches the Java field without
			// any range check on this side.
			get { return _members.InstanceFields.GetInt32Value ("buttonBorderWidth.I", this); }
			set { _members.InstanceFields.SetValue ("buttonBorderWidth.I", this, value); }
		}

		/// <summary>
		/// <para>The corner radius of the button and its border.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='buttonCornerRadius']"
		[Register("buttonCornerRadius")]
		public int ButtonCornerRadius {
			// This setter does no clamping, so any int written here lands in the Java field as
			// given.
			get { return _members.InstanceFields.GetInt32Value ("buttonCornerRadius.I", this); }
			set { _members.InstanceFields.SetValue ("buttonCornerRadius.I", this, value); }
		}

		/// <summary>
		/// <para>Typeface for the font to be used on the button text.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='buttonFont']"
		[Register("buttonFont")]
		public global::Android.Graphics.Typeface? ButtonFont {
			// GetObjectValue returns a new local reference to the Typeface stored in the field.
			// Passing TransferLocalRef hands that reference to GetObject, which owns it from then
			// on, so the getter does not delete it.
			get { return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface>(_members.InstanceFields.GetObjectValue("buttonFont.Landroid/graphics/Typeface;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// ToLocalJniHandle makes a fresh local reference to the Java object behind the
				// managed Typeface. The field keeps its own reference once stored, so this
				// temporary one can be released right after.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle(value);
				// Wrapping the raw handle in JniObjectReference is what the Java.Interop field
				// setter accepts. The finally below deletes the local reference even if the store
				// throws, so repeated font assignments do not fill the thread's local reference
				// table.
				try { _members.InstanceFields.SetValue("buttonFont.Landroid/graphics/Typeface;", this, new JniObjectReference(native_value)); }
				finally { global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value); }
			}
		}

		/// <summary>
		/// <para>The relative width of the button (a value of 1.0 will make the button the full width of the device, account for small horizontal margins.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='buttonRelativeWidth']"
		[Register("buttonRelativeWidth")]
		public float ButtonRelativeWidth {
			// F marks a 32-bit float field, read with GetSingleValue. An int accessor with this
			// key would not match the field's signature.
			get { return _members.InstanceFields.GetSingleValue ("buttonRelativeWidth.F", this); }
			// A value such as 0.5f is passed through as is; nothing here checks that it lies
			// between 0 and 1.
			set { _members.InstanceFields.SetValue ("buttonRelativeWidth.F", this, value); }
		}

		/// <summary>
		/// <para>The color of the button text when it is in the disabled state.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='buttonTextDisabledColor']"
		[Register("buttonTextDisabledColor")]
		public int ButtonTextDisabledColor {
			// This is the same int colour access as the background fields, but for the button text
			// in its disabled state.
			get { return _members.InstanceFields.GetInt32Value ("buttonTextDisabledColor.I", this); }
			set { _members.InstanceFields.SetValue ("buttonTextDisabledColor.I", this, value); }
		}

		/// <summary>
		/// <para>The color of the button text when it is in the highlight state.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='buttonTextHighlightColor']"
		[Register("buttonTextHighlightColor")]
		public int ButtonTextHighlightColor {
			get { return _members.InstanceFields.GetInt32Value ("buttonTextHighlightColor.I", this); }
			set { _members.InstanceFields.SetValue ("buttonTextHighlightColor.I", this, value); }
		}

		/// <summary>
		/// <para>The color of the text button in the normal state.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='buttonTextNormalColor']"
		[Register("buttonTextNormalColor")]
		public int ButtonTextNormalColor {
			// The value is a packed colour int; for example, 0xFFFFFFFF, opaque white, is passed
			// as -1.
			get { return _members.InstanceFields.GetInt32Value ("buttonTextNormalColor.I", this); }
			set { _members.InstanceFields.SetValue ("buttonTextNormalColor.I", this, value); }
		}

		/// <summary>
		/// <para>The font size for the button text, in scaled pixels.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='buttonTextSize']"
		[Register("buttonTextSize")]
		public int ButtonTextSize {
			// The size is an int, so 14 means 14 scaled pixels and a half size such as 14.5 cannot
			// be set.
			get { return _members.InstanceFields.GetInt32Value ("buttonTextSize.I", this); }
			set { _members.InstanceFields.SetValue ("buttonTextSize.I", this, value); }
		}

		/// <summary>
		/// <para>The letter spacing of the button text, in scaled pixels.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='buttonTextSpacing']"
		[Register("buttonTextSpacing")]
		public float ButtonTextSpacing {
			get { return _members.InstanceFields.GetSingleValue ("buttonTextSpacing.F", this); }
			set { _members.InstanceFields.SetValue ("buttonTextSpacing.F", this, value); }
		}

		/// <summary>
		/// <para> Resource ID of an image to display to the user when prompting them to enable Camera permissions for the FaceTec SDK.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='cameraPermissionsScreenImage']"
		[Register("cameraPermissionsScreenImage")]
		public int CameraPermissionsScreenImage {
			// The field holds an Android resource ID, such as a Resource.Drawable constant from
			// the app. The setter does not check that the ID refers to an existing resource.
			get { return _members.InstanceFields.GetInt32Value ("cameraPermissionsScreenImage.I", this); }
			set { _members.InstanceFields.SetValue ("cameraPermissionsScreenImage.I", this, value); }
		}

    	/// <summary>
        /// If set to true, will show bulleted instructions on the retry screen.
        /// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='enableRetryScreenBulletedInstructions']"
		[Register("enableRetryScreenBulletedInstructions")]
		public bool EnableRetryScreenBulletedInstructions {
			// Z is the JNI signature for a Java boolean; the managed bool is read with
			// GetBooleanValue and maps to it directly.
			get { return _members.InstanceFields.GetBooleanValue ("enableRetryScreenBulletedInstructions.Z", this); }
			set { _members.InstanceFields.SetValue ("enableRetryScreenBulletedInstructions.Z", this, value); }
		}

    	/// <summary>
        /// If set to true, will enable pictures to shuffle in the slideshow on the retry screen.
        /// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='enableRetryScreenSlideshowShuffle']"
		[Register("enableRetryScreenSlideshowShuffle")]
		public bool EnableRetryScreenSlideshowShuffle {
			get { return _members.InstanceFields.GetBooleanValue ("enableRetryScreenSlideshowShuffle.Z", this); }
			set { _members.InstanceFields.SetValue ("enableRetryScreenSlideshowShuffle.Z", this, value); }
		}

		/// <summary>
		/// <para>General color to be used for foreground.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='foregroundColor']"
		[Register("foregroundColor")]
		public int ForegroundColor {
			get { return _members.InstanceFields.GetInt32Value ("foregroundColor.I", this); }
			set { _members.InstanceFields.SetValue ("foregroundColor.I", this, value); }
		}

		/// <summary>
		/// <para>The typeface for the font to be used on the header text.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='headerFont']"
		[Register("headerFont")]
		public global::Android.Graphics.Typeface? HeaderFont {
			// It follows the same ownership pattern as ButtonFont: the getter's local reference is
			// handed to GetObject with TransferLocalRef.
			get { return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface>(_members.InstanceFields.GetObjectValue("headerFont.Landroid/graphics/Typeface;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// A temporary local reference is created for the store and is always deleted in
				// the finally below.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle(value);
				try { _members.InstanceFields.SetValue("headerFont.Landroid/graphics/Typeface;", this, new JniObjectReference(native_value)); }
				finally { global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value); }
			}
		}

		/// <summary>
		/// <para>The font size for the header text, in scaled pixels.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='headerTextSize']"
		[Register("headerTextSize")]
		public int HeaderTextSize {
			get { return _members.InstanceFields.GetInt32Value ("headerTextSize.I", this); }
			set { _members.InstanceFields.SetValue ("headerTextSize.I", this, value); }
		}

		/// <summary>
		/// <para>The letter spacing of the header text, in scaled pixels.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='headerTextSpacing']"
		[Register("headerTextSpacing")]
		public float HeaderTextSpacing {
			// The float spacing is stored as given; a negative value reaches the Java field
			// unchanged.
			get { return _members.InstanceFields.GetSingleValue ("headerTextSpacing.F", this); }
			set { _members.InstanceFields.SetValue ("headerTextSpacing.F", this, value); }
		}

		/// <summary>
		/// <para>The Attributed String to be displayed on the Ready Screen</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='readyScreenHeaderAttributedString']"
		[Register("readyScreenHeaderAttributedString")]
		public string? ReadyScreenHeaderAttributedString {
			// GetString turns the Java string the field refers to into a .NET string and takes
			// ownership of the local reference. Because .NET strings are immutable, changing the
			// text means assigning the property again.
			get { return global::Android.Runtime.JNIEnv.GetString(_members.InstanceFields.GetObjectValue("readyScreenHeaderAttributedString.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// NewString creates a Java string from the managed value and returns a local
				// reference, which the finally below deletes once the field holds its own
				// reference.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString(value);
				// The field descriptor Ljava/lang/String; must match the Java field type exactly,
				// or the lookup fails when the property is set.
				try { _members.InstanceFields.SetValue("readyScreenHeaderAttributedString.Ljava/lang/String;", this, new JniObjectReference(native_value)); }
				finally { global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value); }
			}
		}

		/// <summary>
		/// <para>The Typeface to be used on the ReadyScreenHeaderAttributedString</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='readyScreenHeaderFont']"
		[Register("readyScreenHeaderFont")]
		public global::Android.Graphics.Typeface? ReadyScreenHeaderFont {
			get { return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface>(_members.InstanceFields.GetObjectValue("readyScreenHeaderFont.Landroid/graphics/Typeface;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// The temporary handle from ToLocalJniHandle is released in the finally whether or
				// not the store succeeds.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle(value);
				try { _members.InstanceFields.SetValue("readyScreenHeaderFont.Landroid/graphics/Typeface;", this, new JniObjectReference(native_value)); }
				finally { global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value); }
			}
		}

		/// <summary>
		/// <para>The color of the text on the Ready Screen</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='readyScreenHeaderTextColor']"
		[Register("readyScreenHeaderTextColor")]
		public int ReadyScreenHeaderTextColor {
			get { return _members.InstanceFields.GetInt32Value ("readyScreenHeaderTextColor.I", this); }
			set { _members.InstanceFields.SetValue ("readyScreenHeaderTextColor.I", this, value); }
		}

		/// <summary>
		/// <para>The font size for the header text on the Ready Screen</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='readyScreenHeaderTextSize']"
		[Register("readyScreenHeaderTextSize")]
		public int ReadyScreenHeaderTextSize {
			// The value is an int, stored as is, with no minimum or maximum applied here.
			get { return _members.InstanceFields.GetInt32Value ("readyScreenHeaderTextSize.I", this); }
			set { _members.InstanceFields.SetValue ("readyScreenHeaderTextSize.I", this, value); }
		}

		/// <summary>
		/// <para>The letter spacing of the characters on the Ready Screen.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='readyScreenHeaderTextSpacing']"
		[Register("readyScreenHeaderTextSpacing")]
		public float ReadyScreenHeaderTextSpacing {
			// The float letter spacing is written straight into the Java field.
			get { return _members.InstanceFields.GetSingleValue ("readyScreenHeaderTextSpacing.F", this); }
			set { _members.InstanceFields.SetValue ("readyScreenHeaderTextSpacing.F", this, value); }
		}

		/// <summary>
		/// <para>The color of the inside of the oval.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='readyScreenOvalFillColor']"
		[Register("readyScreenOvalFillColor")]
		public int ReadyScreenOvalFillColor {
			// The alpha byte allows a see-through fill. For example, half-transparent white
			// 0x80FFFFFF is the signed int -2130706433.
			get { return _members.InstanceFields.GetInt32Value ("readyScreenOvalFillColor.I", this); }
			set { _members.InstanceFields.SetValue ("readyScreenOvalFillColor.I", this, value); }
		}

		/// <summary>
		/// <para>Attributed String that will be displayed on the Ready Screen Subtext</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='readyScreenSubtextAttributedString']"
		[Register("readyScreenSubtextAttributedString")]
		public string? ReadyScreenSubtextAttributedString {
			// The string is read with GetString and TransferLocalRef, so the getter does not
			// release the local reference itself.
			get { return global::Android.Runtime.JNIEnv.GetString(_members.InstanceFields.GetObjectValue("readyScreenSubtextAttributedString.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// A new Java string is built for every assignment and its local reference is freed
				// right after the store.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString(value);
				try { _members.InstanceFields.SetValue("readyScreenSubtextAttributedString.Ljava/lang/String;", this, new JniObjectReference(native_value)); }
				finally { global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value); }
			}
		}

		/// <summary>
		/// <para>Typeface to be used on ReadyScreenSubtextAttributedString</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='readyScreenSubtextFont']"
		[Register("readyScreenSubtextFont")]
		public global::Android.Graphics.Typeface? ReadyScreenSubtextFont {
			get { return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface>(_members.InstanceFields.GetObjectValue("readyScreenSubtextFont.Landroid/graphics/Typeface;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle(value);
				try { _members.InstanceFields.SetValue("readyScreenSubtextFont.Landroid/graphics/Typeface;", this, new JniObjectReference(native_value)); }
				finally { global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value); }
			}
		}

		/// <summary>
		/// <para>Color of the subtext on the Ready Screen</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='readyScreenSubtextTextColor']"
		[Register("readyScreenSubtextTextColor")]
		public int ReadyScreenSubtextTextColor {
			// This subtext colour is its own I-typed field and does not follow the header colour.
			get { return _members.InstanceFields.GetInt32Value ("readyScreenSubtextTextColor.I", this); }
			set { _members.InstanceFields.SetValue ("readyScreenSubtextTextColor.I", this, value); }
		}

		/// <summary>
		/// <para>The font size of the subtext on the Ready Screen</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='readyScreenSubtextTextSize']"
		[Register("readyScreenSubtextTextSize")]
		public int ReadyScreenSubtextTextSize {
			// The int size is passed through unchanged.
			get { return _members.InstanceFields.GetInt32Value ("readyScreenSubtextTextSize.I", this); }
			set { _members.InstanceFields.SetValue ("readyScreenSubtextTextSize.I", this, value); }
		}

		/// <summary>
		/// <para>The letter spacing of the subtext on the Ready Screen.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='readyScreenSubtextTextSpacing']"
		[Register("readyScreenSubtextTextSpacing")]
		public float ReadyScreenSubtextTextSpacing {
			// The float spacing is stored exactly as assigned.
			get { return _members.InstanceFields.GetSingleValue ("readyScreenSubtextTextSpacing.F", this); }
			set { _members.InstanceFields.SetValue ("readyScreenSubtextTextSpacing.F", this, value); }
		}

		/// <summary>
		/// <para>Color of the background surrounding the texts on the Ready Screen</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='readyScreenTextBackgroundColor']"
		[Register("readyScreenTextBackgroundColor")]
		public int ReadyScreenTextBackgroundColor {
			// This colour fills the area behind the ready-screen texts, and its alpha byte
			// controls how much shows through.
			get { return _members.InstanceFields.GetInt32Value ("readyScreenTextBackgroundColor.I", this); }
			set { _members.InstanceFields.SetValue ("readyScreenTextBackgroundColor.I", this, value); }
		}

		/// <summary>
		/// <para>The corner radius of the background surrounding the texts on the Ready Screen</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='readyScreenTextBackgroundCornerRadius']"
		[Register("readyScreenTextBackgroundCornerRadius")]
		public int ReadyScreenTextBackgroundCornerRadius {
			// The radius is an int, so only whole values can be set.
			get { return _members.InstanceFields.GetInt32Value ("readyScreenTextBackgroundCornerRadius.I", this); }
			set { _members.InstanceFields.SetValue ("readyScreenTextBackgroundCornerRadius.I", this, value); }
		}

		/// <summary>
		/// <para>The Attributed String to be displayed at the top of the retry screen.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='retryScreenHeaderAttributedString']"
		[Register("retryScreenHeaderAttributedString")]
		public string? RetryScreenHeaderAttributedString {
			// The getter converts the Java string to a managed string and takes ownership of the
			// local reference.
			get { return global::Android.Runtime.JNIEnv.GetString(_members.InstanceFields.GetObjectValue("retryScreenHeaderAttributedString.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// NewString's local reference is paired with the DeleteLocalRef in the finally
				// below.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString(value);
				try { _members.InstanceFields.SetValue("retryScreenHeaderAttributedString.Ljava/lang/String;", this, new JniObjectReference(native_value)); }
				finally { global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value); }
			}
		}

		/// <summary>
		/// <para>The typeface for the font to be used for the text on the retry screen.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='retryScreenHeaderFont']"
		[Register("retryScreenHeaderFont")]
		public global::Android.Graphics.Typeface? RetryScreenHeaderFont {
			get { return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface>(_members.InstanceFields.GetObjectValue("retryScreenHeaderFont.Landroid/graphics/Typeface;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// The temporary local reference is released in the finally after the store.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle(value);
				try { _members.InstanceFields.SetValue("retryScreenHeaderFont.Landroid/graphics/Typeface;", this, new JniObjectReference(native_value)); }
				finally { global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value); }
			}
		}

		/// <summary>
		/// <para>The color of the header text on the retry screen.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='retryScreenHeaderTextColor']"
		[Register("retryScreenHeaderTextColor")]
		public int RetryScreenHeaderTextColor {
			// This is a packed colour int used only for the retry-screen header field.
			get { return _members.InstanceFields.GetInt32Value ("retryScreenHeaderTextColor.I", this); }
			set { _members.InstanceFields.SetValue ("retryScreenHeaderTextColor.I", this, value); }
		}

		/// <summary>
		/// <para>The font size for the header text on the retry screen, in scaled pixels.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='retryScreenHeaderTextSize']"
		[Register("retryScreenHeaderTextSize")]
		public int RetryScreenHeaderTextSize {
			get { return _members.InstanceFields.GetInt32Value ("retryScreenHeaderTextSize.I", this); }
			set { _members.InstanceFields.SetValue ("retryScreenHeaderTextSize.I", this, value); }
		}

		/// <summary>
		/// <para>The letter spacing of the header text, in scaled pixels.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='retryScreenHeaderTextSpacing']"
		[Register("retryScreenHeaderTextSpacing")]
		public float RetryScreenHeaderTextSpacing {
			// The float spacing is written directly to the Java field.
			get { return _members.InstanceFields.GetSingleValue ("retryScreenHeaderTextSpacing.F", this); }
			set { _members.InstanceFields.SetValue ("retryScreenHeaderTextSpacing.F", this, value); }
		}

		/// <summary>
		/// <para>The resource ID for the image guiding the user to the ideal Zoom distance on the Retry Screen</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='retryScreenIdealZoomImage']"
		[Register("retryScreenIdealZoomImage")]
		public int RetryScreenIdealZoomImage {
			get { return _members.InstanceFields.GetInt32Value ("retryScreenIdealZoomImage.I", this); }
			set { _members.InstanceFields.SetValue ("retryScreenIdealZoomImage.I", this, value); }
		}

		/// <summary>
		/// <para>The color of the border around the image.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='retryScreenImageBorderColor']"
		[Register("retryScreenImageBorderColor")]
		public int RetryScreenImageBorderColor {
			get { return _members.InstanceFields.GetInt32Value ("retryScreenImageBorderColor.I", this); }
			set { _members.InstanceFields.SetValue ("retryScreenImageBorderColor.I", this, value); }
		}

		/// <summary>
		/// <para>The width of the border around the image.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='retryScreenImageBorderWidth']"
		[Register("retryScreenImageBorderWidth")]
		public int RetryScreenImageBorderWidth {
			// The width is an int, so half-pixel widths cannot be set.
			get { return _members.InstanceFields.GetInt32Value ("retryScreenImageBorderWidth.I", this); }
			set { _members.InstanceFields.SetValue ("retryScreenImageBorderWidth.I", this, value); }
		}

		/// <summary>
		/// <para>The corner radius of the border around the slideshow.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='retryScreenImageCornerRadius']"
		[Register("retryScreenImageCornerRadius")]
		public int RetryScreenImageCornerRadius {
			// The int radius is stored as assigned, with no check against the border width.
			get { return _members.InstanceFields.GetInt32Value ("retryScreenImageCornerRadius.I", this); }
			set { _members.InstanceFields.SetValue ("retryScreenImageCornerRadius.I", this, value); }
		}

		/// <summary>
		/// <para>the color of the lines outlining the Oval on the Retry Screen</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='retryScreenOvalStrokeColor']"
		[Register("retryScreenOvalStrokeColor")]
		public int RetryScreenOvalStrokeColor {
			// This is a packed ARGB colour int for the oval outline.
			get { return _members.InstanceFields.GetInt32Value ("retryScreenOvalStrokeColor.I", this); }
			set { _members.InstanceFields.SetValue ("retryScreenOvalStrokeColor.I", this, value); }
		}

		/// <summary>
		/// <para>Array of image resource IDs to use for the image slideshow.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='retryScreenSlideshowImages']"
		[Register("retryScreenSlideshowImages")]
		public global::System.Collections.Generic.IList<int>? RetryScreenSlideshowImages {
			get { return global::Android.Runtime.JavaArray<int>.FromJniHandle(_members.InstanceFields.GetObjectValue("retryScreenSlideshowImages.[I", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// ToLocalJniHandle builds a Java int[] from the managed list and returns a local
				// reference to it. For example, a list of three drawable IDs becomes an int[3]
				// holding those IDs in the same order.
				IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle(value);
				// After the store the Java field refers to the new array. Deleting the local
				// reference in the finally drops only the temporary handle, not the array the
				// field holds.
				try { _members.InstanceFields.SetValue("retryScreenSlideshowImages.[I", this, new JniObjectReference(native_value)); }
				finally { global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value); }
			}
		}

		/// <summary>
		/// <para>The interval between images in the rotating slideshow, in milliseconds.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='retryScreenSlideshowInterval']"
		[Register("retryScreenSlideshowInterval")]
		public int RetryScreenSlideshowInterval {
			// The interval is in milliseconds, so 1500 means 1.5 seconds between images. Because
			// it is an int, the largest value, 2147483647, is about 24.8 days.
			get { return _members.InstanceFields.GetInt32Value ("retryScreenSlideshowInterval.I", this); }
			set { _members.InstanceFields.SetValue ("retryScreenSlideshowInterval.I", this, value); }
		}

		/// <summary>
		/// <para>The Attributed String to be displayed at the bottom of the retry screen.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='retryScreenSubtextAttributedString']"
		[Register("retryScreenSubtextAttributedString")]
		public string? RetryScreenSubtextAttributedString {
			// The text is read as a managed string, with the local reference handed over by
			// TransferLocalRef.
			get { return global::Android.Runtime.JNIEnv.GetString(_members.InstanceFields.GetObjectValue("retryScreenSubtextAttributedString.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// The Java string created here exists for the store and its local reference is
				// deleted in the finally.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString(value);
				try { _members.InstanceFields.SetValue("retryScreenSubtextAttributedString.Ljava/lang/String;", this, new JniObjectReference(native_value)); }
				finally { global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value); }
			}
		}

		/// <summary>
		/// <para>The typeface for the font to be used for the text below the slideshow on the retry screen.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='retryScreenSubtextFont']"
		[Register("retryScreenSubtextFont")]
		public global::Android.Graphics.Typeface? RetryScreenSubtextFont {
			// This typeface is separate from RetryScreenHeaderFont; each is written only by its
			// own setter.
			get { return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface>(_members.InstanceFields.GetObjectValue("retryScreenSubtextFont.Landroid/graphics/Typeface;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// The local reference is created for the store and freed right afterwards.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle(value);
				try { _members.InstanceFields.SetValue("retryScreenSubtextFont.Landroid/graphics/Typeface;", this, new JniObjectReference(native_value)); }
				finally { global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value); }
			}
		}

		/// <summary>
		/// <para>The color of the subtext below the slideshow on the retry screen.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='retryScreenSubtextTextColor']"
		[Register("retryScreenSubtextTextColor")]
		public int RetryScreenSubtextTextColor {
			// This is a packed colour int for the subtext field on this screen.
			get { return _members.InstanceFields.GetInt32Value ("retryScreenSubtextTextColor.I", this); }
			set { _members.InstanceFields.SetValue ("retryScreenSubtextTextColor.I", this, value); }
		}

		/// <summary>
		/// <para>The font size for the header text on the retry screen, in scaled pixels.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='retryScreenSubtextTextSize']"
		[Register("retryScreenSubtextTextSize")]
		public int RetryScreenSubtextTextSize {
			get { return _members.InstanceFields.GetInt32Value ("retryScreenSubtextTextSize.I", this); }
			set { _members.InstanceFields.SetValue ("retryScreenSubtextTextSize.I", this, value); }
		}

		/// <summary>
		/// <para>The letter spacing of the subtext, in scaled pixels.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='retryScreenSubtextTextSpacing']"
		[Register("retryScreenSubtextTextSpacing")]
		public float RetryScreenSubtextTextSpacing {
			// The float spacing is stored unchanged.
			get { return _members.InstanceFields.GetSingleValue ("retryScreenSubtextTextSpacing.F", this); }
			set { _members.InstanceFields.SetValue ("retryScreenSubtextTextSpacing.F", this, value); }
		}

		/// <summary>
		/// <para>Typeface for the font to be used for the subtext below the dark glare Oval.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='subtextFont']"
		[Register("subtextFont")]
		public global::Android.Graphics.Typeface? SubtextFont {
			get { return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface>(_members.InstanceFields.GetObjectValue("subtextFont.Landroid/graphics/Typeface;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// The temporary local reference is always deleted in the finally below.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle(value);
				try { _members.InstanceFields.SetValue("subtextFont.Landroid/graphics/Typeface;", this, new JniObjectReference(native_value)); }
				finally { global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value); }
			}
		}

		/// <summary>
		/// <para>The font size for the subtext below the dark glare Oval, in scaled pixels.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='subtextTextSize']"
		[Register("subtextTextSize")]
		public int SubtextTextSize {
			// The int size in scaled pixels is passed through as is.
			get { return _members.InstanceFields.GetInt32Value ("subtextTextSize.I", this); }
			set { _members.InstanceFields.SetValue ("subtextTextSize.I", this, value); }
		}

		/// <summary>
		/// <para>The letter spacing of the subtext below the dark glare Oval, in scaled pixels.</para>
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/field[@name='subtextTextSpacing']"
		[Register("subtextTextSpacing")]
		public float SubtextTextSpacing {
			// The float spacing is written directly into the Java field.
			get { return _members.InstanceFields.GetSingleValue ("subtextTextSpacing.F", this); }
			set { _members.InstanceFields.SetValue ("subtextTextSpacing.F", this, value); }
		}

		/// <summary>
		/// The single static peer-members table binds the Java class name to this managed type.
		/// Every field and method access in the class goes through it, using the name-and-signature
		/// keys seen above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/facetec/zoom/sdk/ZoomGuidanceCustomization", typeof (ZoomGuidanceCustomization));

		/// <summary>
		/// This exposes the JNI class handle held by _members for internal callers that need the
		/// Java class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The base Java.Lang.Object uses this override to reach the shared member table. It is
		/// hidden from debugger views and editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This returns the same class handle as class_ref; the base class uses it for its own JNI
		/// calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// This reports the managed type registered in _members, which the base class pairs with
		/// ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This constructor wraps an already existing Java object whose handle is passed in. It is
		/// the path GetObject uses when it returns this type, and the transfer mode decides who
		/// releases the handle.
		/// </summary>
		internal ZoomGuidanceCustomization (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// This maps to the Java no-argument constructor, signature ()V. The base call with
		/// IntPtr.Zero and DoNotTransfer attaches no Java object yet.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe ZoomGuidanceCustomization () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base construction has already attached a handle, the method returns early so
			// that a second Java object is not created.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance allocates the Java instance for the runtime type from GetType()
			// and returns a local reference to it.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be set before the next step, because finishing the creation runs the
			// Java constructor on this object's handle.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// This invokes the ()V constructor on the new Java object, completing construction
			// only after the managed peer is linked.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/class[@name='ZoomGuidanceCustomization']/method[@name='getImageCustomization' and count(parameter)=0]"
		[global::System.Obsolete (@"deprecated")]
		public unsafe global::Com.Facetec.Zoom.Sdk.ZoomGuidanceImagesCustomization ImageCustomization {
			// The Register attribute ties this getter to the Java method getImageCustomization,
			// which takes no arguments and returns the images-customization object.
			[Register ("getImageCustomization", "()Lcom/facetec/zoom/sdk/ZoomGuidanceImagesCustomization;", "")]
			get {
				// The id string joins the method name with its JNI signature; _members uses it to
				// look up and cache the method.
				const string __id = "getImageCustomization.()Lcom/facetec/zoom/sdk/ZoomGuidanceImagesCustomization;";
				// This call is nonvirtual, which is sound because the class is sealed. The result
				// is a local reference to the returned Java object.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject takes ownership of the local reference through TransferLocalRef and
				// yields the managed wrapper for it.
				return global::Java.Lang.Object.GetObject<global::Com.Facetec.Zoom.Sdk.ZoomGuidanceImagesCustomization> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The Register attribute ties this setter to setImageCustomization, which takes one
			// object and returns void.
			[Register ("setImageCustomization", "(Lcom/facetec/zoom/sdk/ZoomGuidanceImagesCustomization;)V", "")]
			set {
				// The key pairs the Java method name with its one-object, void-returning
				// signature.
				const string __id = "setImageCustomization.(Lcom/facetec/zoom/sdk/ZoomGuidanceImagesCustomization;)V";
				try {
					// A single argument slot is allocated on the stack; it is valid only for the
					// duration of this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as IntPtr.Zero; otherwise the handle of the wrapper's
					// Java object is passed.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					// This invokes the Java setter on this instance without virtual dispatch,
					// using the argument slot filled above.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// KeepAlive stops the garbage collector from finalizing the value, and so
					// releasing its handle, before the Java call has returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}
	}
}
