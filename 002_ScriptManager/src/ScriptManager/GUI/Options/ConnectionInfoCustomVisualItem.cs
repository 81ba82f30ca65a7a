/*
 * Draws one connection row in a Telerik list view: a 32-pixel type icon on the left, a bold title
 * and a description stacked in the middle, and underlined Edit and Delete links on the right.
 * CreateChildElements builds the element tree once. SynchronizeProperties fills it from the row's
 * Data entries "ConnectionInfo", "Title" and "DescrString". Clicking a link reads the current
 * "ConnectionInfo" and passes it, with the link's operation, to the delegate given to the
 * constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms;
using ScriptManagerServer.Core.Types.Connections;
using Telerik.WinControls;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;
using Strings = ScriptManager.Properties.strings;

namespace ScriptManager.GUI.Options
{
  internal class ConnectionInfoCustomVisualItem
      : SimpleListViewVisualItem
  {
    public enum ConnectionOperation
    {
      Edit,
      Delete
    }

    /// <summary>
    /// Raised only from a link's Click handler, with the ConnectionInfo read from the item's Data
    /// at that moment.
    /// </summary>
    public delegate void OnConnectionChangeDelegate(ConnectionOperation connectionOperation, ConnectionInfo connection);

    private LightVisualElement _imageElement;
    private LightVisualElement _titleElement;
    private LightVisualElement _descriptionElement;
    private const int ICON_SIZE = 32;
    private const int LINK_WIDTH = 64;

    /// <summary>
    /// May be null; the Click handler then does nothing.
    /// </summary>
    private readonly OnConnectionChangeDelegate _onChangeConnectionInfo;

    public ConnectionInfoCustomVisualItem(OnConnectionChangeDelegate onChangeConnectionInfo)
    {
      _onChangeConnectionInfo = onChangeConnectionInfo;
    }

    protected override void CreateChildElements()
    {
      base.CreateChildElements();

      Padding = new Padding(2, 3, 2, 3);

      // LastChildFill gives the last child added (the text stack) all width left over after the
      // docked icon and links, so the order of Children.Add calls decides the layout.
      var mainLayout = new DockLayoutPanel
                         {
                             LastChildFill = true
                         };

      _imageElement = new LightVisualElement
      {
          StretchHorizontally = false,
          StretchVertically = false,
          Alignment = ContentAlignment.MiddleLeft,
          Margin = new Padding(4, 0, 8, 0),
          MinSize = new Size(ICON_SIZE, ICON_SIZE)
      };

      DockLayoutPanel.SetDock(_imageElement, Dock.Left);
      mainLayout.Children.Add(_imageElement);

      // Delete is docked right before Edit, so Delete sits at the far right and Edit sits just to
      // its left.
      var deleteLinkElement = CreateLinkElement(ConnectionOperation.Delete, Strings.DeleteWord);
      DockLayoutPanel.SetDock(deleteLinkElement, Dock.Right);
      mainLayout.Children.Add(deleteLinkElement);

      var editLinkElement = CreateLinkElement(ConnectionOperation.Edit, Strings.EditWord);
      DockLayoutPanel.SetDock(editLinkElement, Dock.Right);
      mainLayout.Children.Add(editLinkElement);

      var textLayout = new StackLayoutPanel
                         {
                             Orientation = Orientation.Vertical,
                             StretchHorizontally = true,
                             StretchVertically = false
                         };

      _titleElement = CreateTextElement();
      // The bold font is built from the element's current font, keeping its family and size.
      _titleElement.Font = new Font(_titleElement.Font, FontStyle.Bold);
      _descriptionElement = CreateTextElement();
      // Runs after the bold font is set, so the title's minimum height is measured with the bold
      // font.
      SetLineHeight(_titleElement);
      SetLineHeight(_descriptionElement);

      textLayout.Children.Add(_titleElement);
      textLayout.Children.Add(_descriptionElement);

      mainLayout.Children.Add(textLayout);

      Children.Add(mainLayout);
    }

    private static LightVisualElement CreateTextElement()
    {
      // HTML rendering is off, so markup in a title or description shows as literal text;
      // AutoEllipsis with no wrapping keeps each to one truncated line.
      var textElement = new LightVisualElement
                          {
                              TextAlignment = ContentAlignment.MiddleLeft,
                              TextWrap = false,
                              AutoEllipsis = true,
                              UseCompatibleTextRendering = false,
                              StretchHorizontally = true,
                              StretchVertically = false,
                              DisableHTMLRendering = true
                          };

      return textElement;
    }

    private static void SetLineHeight(LightVisualElement element)
    {
      // "Wg" covers both a tall capital and a descender, so the height fits a full text line; the
      // zero width leaves the horizontal size free.
      element.MinSize = new Size(0, System.Windows.Forms.TextRenderer.MeasureText("Wg", element.Font).Height);
    }

    private LightVisualElement CreateLinkElement(ConnectionOperation operation, String text)
    {
      var myLinkElement = new LightVisualElement
                            {
                                Text = String.Format("<html><u>{0}</u>", text),
                                DisableHTMLRendering = false,
                                ForeColor = Color.Blue,
                                TextAlignment = ContentAlignment.MiddleCenter,
                                StretchHorizontally = false,
                                StretchVertically = true,
                                MinSize = new Size(LINK_WIDTH, 0),
                                Margin = new Padding(4, 0, 4, 0)
                            };

      var linkElement = myLinkElement;

      // The hand cursor is set again on hover and on every move, so it is reapplied while the
      // pointer stays over the link.
      linkElement.MouseEnter += delegate
                                  {
                                    System.Windows.Forms.Cursor.Current = Cursors.Hand;
                                    linkElement.ForeColor = Color.CadetBlue;
                                  };
      linkElement.MouseHover += delegate
                                  {
                                    System.Windows.Forms.Cursor.Current = Cursors.Hand;
                                  };
      linkElement.MouseMove += delegate
                                 {
                                   System.Windows.Forms.Cursor.Current = Cursors.Hand;
                                 };
      linkElement.MouseLeave += delegate
                                  {
                                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                                    linkElement.ForeColor = Color.Blue;
                                  };
      // Red while pressed, blue after release or when the pointer leaves, CadetBlue while hovered.
      linkElement.MouseDown += delegate
                                 {
                                   linkElement.ForeColor = Color.Red;
                                 };
      linkElement.MouseUp += delegate
                               {
                                 linkElement.ForeColor = Color.Blue;
                               };
      linkElement.Click += delegate
                             {
                               // Data is read at click time, so the callback gets the entry the
                               // row shows now, not when the link was built. The direct cast
                               // throws if the entry holds another type.
                               var connectionInfo = (ConnectionInfo)Data["ConnectionInfo"];
                               if (_onChangeConnectionInfo != null)
                                 _onChangeConnectionInfo(operation, connectionInfo);
                             };

      return linkElement;
    }

    protected override void SynchronizeProperties()
    {
      base.SynchronizeProperties();

      // The "as" cast yields null when the entry is missing or of another type; that null goes
      // straight to GetEffectiveType.
      var connectionInfo = Data["ConnectionInfo"] as ConnectionInfo;
      _imageElement.Image = ConnectionFormsHelper.GetTypeImage32(ConnectionFormsHelper.GetEffectiveType(connectionInfo));

      // A missing title or description becomes an empty string. The tooltip repeats the full text,
      // so it can still be read when the ellipsis cuts it short.
      var title = (string)Data["Title"] ?? "";
      var descrString = (string)Data["DescrString"] ?? "";

      _titleElement.Text = title;
      _titleElement.ToolTipText = title;
      _descriptionElement.Text = descrString;
      _descriptionElement.ToolTipText = descrString;
    }
  }
}
