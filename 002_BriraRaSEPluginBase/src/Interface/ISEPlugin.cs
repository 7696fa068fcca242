using System;
using System.Windows.Forms;
using System.Drawing;

using BriraRa.SEPluginBase.ComponentModel;

namespace BriraRa.SEPluginBase.Interface
{
    /// <summary>
    /// Single entry point for all host messages. msg is passed by ref, so the plugin can write
    /// results back into it (for example an Output value) for the host to read.
    /// </summary>
    public interface ISEPlugin
    {
        void ProcessMessage(ref PluginMessage msg);
    }

    /// <summary>
    /// Same ref rule as ProcessMessage: handlers may change msg, and the sender sees those changes.
    /// </summary>
    public delegate void PluginMessageEventHandler(Object sender, ref PluginMessage msg);

    /// <summary>
    /// These values are shared numbers between host and plugins, so renumbering breaks binaries
    /// built against the old values. The high byte groups them: 0x01xx cases, 0x02xx slides, 0x03xx
    /// text, 0x04xx mouse, 0x05xx keys, 0x06xx navigation, 0x07xx image data.
    /// </summary>
    public enum PluginMessages : int
    {
        #region Essential tasks, shared by all plugins
        /// <summary>
        /// Message posted before loading a plugin
        /// Includes all information which is special for this plugin instance:
        /// - WndParam : handle of conatiner window
        /// - LParam   : start-up parameters
        /// - Input    : IApplication interface
        /// Plugins containing a user-interface should create a new window or 
        /// UserControl and SetParent it to the handle, OR they should set the 
        /// Output parameter to the wanted window handle
        /// </summary>
        Prepare = 0,

        /// <summary>
        /// Message posted before unloading a plugin
        /// </summary>
        Release = 1,

        /// <summary>
        /// Message posted to check if a plugin wants to be activated again due to external events
        /// </summary>
        ActivateCallback = 2,

        /// <summary>
        /// Plugin moves to top
        /// </summary>
        Activate = 3,

        /// <summary>
        /// Plugin moves back in the Z-order
        /// </summary>
        Deactivate = 4,

        /// <summary>
        /// Plugin user interface is being resized via WndParam, LParam and Input params
        /// The plugin is not forced to use all of the space
        /// </summary>
        SizeChanged = 5,

        /// <summary>
        /// Color information for labels are passed in the parameters
        /// </summary>
        LabelColorChanged = 6,
        #endregion  // Essential tasks, shared by all plugins

        #region Tasks initiated by application-core
        /// <summary>
        /// Opening a new data-file
        /// </summary>
        OpenCase = 0x0100,

        /// <summary>
        /// Information give after case is closed
        /// </summary>
        CloseCase = 0x0101,

        /// <summary>
        /// Opening a new slide (window param contains slide name)
        /// </summary>
        OpenSlide = 0x0200,

        /// <summary>
        /// Information give after slide is closed (window param contains slide name)
        /// </summary>
        CloseSlide = 0x0201,

        /// <summary>
        /// Get a user-readable summary of the plugins state
        /// </summary>
        GetText = 0x0300,

        /// <summary>
        /// Notify about change in the user-readable summary 
        /// </summary>
        TextChanged = 0x0301,
        #endregion  // Tasks initiated by application-core

        #region Mouse events
        /// <summary>
        /// The mouse messages follow the MouseDown/Up/Move/Wheel/Enter/Leave events of Windows
        /// Forms controls.
        /// </summary>
        MouseMove = 0x0400,

        MouseDown = 0x0401,

        MouseUp = 0x0402,

        MouseWheel = 0x0403,

        MouseEnter = 0x0404,

        MouseLeave = 0x0405,

        /// <summary>
        /// We offer a preview event for handling mouse-clicks. The difference to
        /// the normal mouseDown event is that MousePreviewDown is dispatched before
        /// the target activation operation. The plugins also have the options to
        /// reject the next mouse-down event. This is benefitial for plugins that
        /// want to intercept incoming mouse-clicks to paint over pixels and be sure
        /// that those strokes are only given to one plugin.
        /// </summary>
        MousePreviewDown = 0x0406,
        #endregion  // Mouse events

        #region Key-strokes
        /// <summary>
        /// The command combination, like Ctrl-Z
        /// </summary>
        CmdKey = 0x0500,

        /// <summary>
        /// KeyDown, KeyPress and KeyUp follow the Windows Forms key events of the same names.
        /// </summary>
        KeyPress = 0x0501,

        KeyDown = 0x0502,

        KeyUp = 0x0503,
        #endregion  // Key-strokes

        #region Image zoom/move events
        /// <summary>
        /// The viewport is apointed to a new location
        /// </summary>
        BeforeNavigate = 0x0600,

        /// <summary>
        /// The viewport is navigated/zoomed
        /// </summary>
        Navigate = 0x0601,

        /// <summary>
        /// Called immediately after the navigation caused by the mouse
        /// </summary>
        AfterNavigate = 0x0602,

        /// <summary>
        /// Called as soon as the navigation is completed and the user-interface is
        /// updated
        /// </summary>
        Navigated = 0x0603,

        /// <summary>
        /// The viewport has been appointed to a new location. This event is
        /// either initiated by the WSI module or from the calling application.
        /// </summary>
        Display = 0x0604,

        /// <summary>
        /// The viewport is moved to a new position
        /// </summary>
        Move = 0x0605,

        /// <summary>
        /// An absolute zoom operation
        /// </summary>
        ZoomTo = 0x0606,

        /// <summary>
        /// A relative zoom-in operation
        /// </summary>
        ZoomIn = 0x0607,

        /// <summary>
        /// A relative zoom-out operation
        /// </summary>
        ZoomOut = 0x0608,

        /// <summary>
        /// Don't deliver WSI navigation messages
        /// </summary>
        SuspendNavigation = 0x0609,

        /// <summary>
        /// Allow navigation events again
        /// </summary>
        ResumeNavigation = 0x0610,

        /// <summary>
        /// Informs listeners that a new detail/z-stack plane is currently
        /// displayed
        /// </summary>
        CurrentDetailChanged = 0x0611,
        #endregion  // Image zoom/move events

        #region Image Data
        /// <summary>
        /// Asks for a region of image data to be loaded.
        /// </summary>
        LoadImagePart = 0x0700,

        /// <summary>
        /// Written as 0x701, which is the same value as 0x0701.
        /// </summary>
        Refresh = 0x701,

        /// <summary>
        /// Notifies that slide-presentation has changed
        /// </summary>
        SlidePresentation = 0x0702,
        #endregion  // Image Data

        #region Special
        /// <summary>
        /// A hook to ask plugins for their image processing components
        /// </summary>
        ImageProcessor = 0x0703,
        #endregion

        #region Custom messages, internal data exchange
        /// <summary>
        /// Metadata connection
        /// </summary>
        OpenConnectedFile = 0x0800,

        /// <summary>
        /// Offset for custom defined messages
        /// </summary>
        Custom = 0x0FFFF000
        #endregion
    }
}
