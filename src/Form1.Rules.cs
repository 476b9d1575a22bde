/*
 * Handles the menus, context menus and grid events of the main form that edit the saved per-window
 * rules and the filter choices. Each rule is one comma-separated line in savedSettings.itemList,
 * and each grid row keeps its exact line in row.Tag. The edit handlers split that line, change one
 * field, join it again, refresh the row through updateRow and write the same string back to
 * itemList before savedSettings.Save. Row selection lives only in the check-box cell's Tag, where
 * any non-null value means selected, and is never saved; row visibility is set by the view menu
 * and the search box. Export and import move the rule lines and the four custom filters through an
 * XML file, and import can also read an embedded default file. The filter context menu carries its
 * target cell in its own Tag from the click handler to its Opening, Opened, Closing and
 * ItemClicked handlers.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using windowinvert.Properties;

#endregion using

namespace windowinvert
{
    public partial class Form1 : Form
    {
        
        #region backgroundPanel Events
        /// <summary>
        /// Rebuilds the background panel's submenu from the panel context menu each time it opens,
        /// then hides the entries listed in ctxMenuNames and wires up the transparency submenu.
        /// </summary>
        private void backgroundPanelCtxMenu_DropDownOpening( object sender, EventArgs e )
        {
            try {
                // Runs the panel menu's own opening handlers with null arguments, so the source
                // items have their current state before they are copied.
                panelCtxMenuStrip_Opening( null, null );
                panelCtxMenuStrip_Opened( null, null );
                copyMenu( panelCtxMenuStrip.Items, backgroundPanelCtxMenu.DropDownItems );
                // Entries whose names are in this list are hidden in this submenu; they stay
                // visible in the panel context menu itself.
                string[] ctxMenuNames = { noneCtxMenu.Name, clickToCloseCtxMenu.Name, doubleClickToCloseCtxMenu.Name, toolStripSeparator2.Name, backgroundImageCtxMenu.Name };
                foreach( ToolStripItem toolStripItem in backgroundPanelCtxMenu.DropDownItems ) {
                    try {
                        if( toolStripItem.Name == transparentLevelCtxMenu.Name ) {
                            ToolStripMenuItem toolStripMenuItem = ( ToolStripMenuItem ) toolStripItem;
                            // A menu item with no child items does not open a dropdown, so one
                            // placeholder child is added so that DropDownOpening can fire and fill
                            // the submenu.
                            toolStripMenuItem.DropDownItems.Add( "Cica" );
                            toolStripMenuItem.DropDownOpening += TransparentLevelCtxMenu_DropDownOpening;
                            toolStripMenuItem.DropDownItemClicked += TransparentLevelCtxMenu_DropDownItemClicked;
                        } else if( ctxMenuNames.Contains( toolStripItem.Name ) ) {
                            // The inner try lets one failing item be skipped while the rest are
                            // still processed.
                            toolStripItem.Visible = false;
                        }
                    } catch {
                    }
                }
            } catch {
            }
        }

        private void backgroundPanelCtxMenu_DropDownOpened( object sender, EventArgs e )
        {
        }

        /// <summary>
        /// Clicks here are handled exactly like clicks in the panel context menu.
        /// </summary>
        private void backgroundPanelCtxMenu_DropDownItemClicked( object sender, ToolStripItemClickedEventArgs e )
        {
            try {
                panelCtxMenuStrip_ItemClicked( sender, e );
            } catch( Exception exc ) {
                FormMessage.ExceptionTextOut( exc );
            }
        }
        #endregion backgroundPanel
        /// <summary>
        /// Refreshes the filter menu's state just before it is shown.
        /// </summary>
        private void filtersMenu_DropDownOpening( object sender, EventArgs e )
        {
            try {
                // The editor and clipboard entries need exactly four custom filter slots; with any
                // other count both are disabled.
                editorMenu.Enabled = savedSettings.customFilters.Count == 4;
                clipboardMenu.Enabled = editorMenu.Enabled;
                disableAutoModeMenu.Checked = savedSettings.disableAutoMode;
                // The cache entry shows how many window handles are cached, for example "Cache
                // [12]" when filteredWindowList holds 12 handles.
                cacheMenu.Text = LangClass.getTextFromDict( "Cache" ) + " [" + filteredWindowList.Count.ToString() + "]";
            } catch {
            }
        }

        /// <summary>
        /// Runs the filter-menu command that matches the clicked item. Errors are shown to the user
        /// through FormMessage instead of propagating.
        /// </summary>
        private void filtersMenu_DropDownItemClicked( object sender, ToolStripItemClickedEventArgs e )
        {
            try {
                closeRootMenu( e.ClickedItem );

                // The cache item only opens a submenu, so a click on it does nothing.
                if( e.ClickedItem != cacheMenu ) {

                    if( e.ClickedItem == clearCustomFiltersMenu ) {
                        savedSettings.customFilters.Clear();
                        savedSettings.Save();
                        // The slots are seeded from the matrices of a first start, not the user's.
                        initWinToolsFilterList();
                        initCustomFiltersCollection();
                        loadCustomFilters();

                    } else if( e.ClickedItem == resetSettingsFiltersMenu ) {
                        // exitCtxMenuClicked is set before Close is called, so it is already set
                        // while the form is closing.
                        savedSettings.Reset();
                        exitCtxMenuClicked = true;
                        this.Close();

                    } else if( e.ClickedItem == copyCachedItemsMenu ) {
                        StringBuilder stringBuilder = new StringBuilder();
                        foreach( IntPtr intPtr in filteredWindowList ) {
                            // Each line holds the handle as at least 8 upper-case hex digits, then
                            // the lowercased title with commas turned into underscores; for
                            // example, handle 0x1A2B titled "Notes" gives "00001A2B : notes".
                            stringBuilder.Append( intPtr.ToString( "X8" ) );
                            stringBuilder.Append( " : " );
                            stringBuilder.AppendLine( getWindowText( intPtr ) );
                        }
                        Clipboard.SetText( stringBuilder.ToString() );

                    } else if( e.ClickedItem == disableAutoModeMenu ) {
                        // The setting is toggled and saved at once, and then the tray icon is
                        // refreshed to show the new state.
                        savedSettings.disableAutoMode = !savedSettings.disableAutoMode;
                        savedSettings.Save();
                        setNotifyIcon();

                    }
                }
            } catch( Exception exc ) {
                FormMessage.ExceptionTextOut( exc );
            }
        }

        #region filter

        /// <summary>
        /// Fills any menu that lists the window filters. The sender is either selectWinToolsMenu
        /// itself or another root menu that gets a copy of its items.
        /// </summary>
        private void selectWinToolsMenu_DropDownOpening( object sender, EventArgs e )
        {
            try {
                ToolStripMenuItem rootMenu = ( ToolStripMenuItem ) sender;

                const int customMenuIndex = ( int ) FilterType.Custom1;
                // Only other root menus get their items copied; selectWinToolsMenu already holds
                // the source items.
                if( rootMenu != selectWinToolsMenu ) {
                    copyMenu( selectWinToolsMenu.DropDownItems, rootMenu.DropDownItems );
                }

                foreach( ToolStripItem toolStripItem in rootMenu.DropDownItems ) {
                    try {

                        // When ClassKey.activated is false, every entry, separators included, is
                        // disabled.
                        toolStripItem.Enabled = ClassKey.activated;
                        if( toolStripItem is ToolStripMenuItem ) {

                            // Menu items carry their filter index as an int Tag. Separators are
                            // not ToolStripMenuItems, so the cast is never reached for them, and a
                            // missing Tag throws into the inner catch.
                            int index = ( int ) toolStripItem.Tag;
                            ( ( ToolStripMenuItem ) toolStripItem ).Checked = savedSettings.winToolsFilterType == index;

                            // Custom slots are numbered from 1. For example, the index Custom1 + 2
                            // gives "CustomMenu 3" in the current language.
                            if( index >= customMenuIndex ) {
                                toolStripItem.Text = LangClass.getTextFromDict( "CustomMenu" ) + " " + ( index - customMenuIndex + 1 ).ToString();
                            }

                            // Only the bottom menu gets the short info of each filter, in brackets
                            // in front of the name.
                            if( rootMenu == bottomFilterMenu ) {
                                toolStripItem.Text = "[" + filterShortInfo[ index ] + "]   " + toolStripItem.Text;
                            }
                        }
                    } catch {
                    }
                }
            } catch {
            }
        }

        /// <summary>
        /// Stores the clicked filter index as the global filter type and saves it right away.
        /// </summary>
        private void selectWinToolsMenu_DropDownItemClicked( object sender, ToolStripItemClickedEventArgs e )
        {
            try {
                // Items without a Tag are not filters and are ignored without closing the menu.
                if( e.ClickedItem.Tag == null )
                    return;

                closeRootMenu( e.ClickedItem );
                savedSettings.winToolsFilterType = ( int ) e.ClickedItem.Tag;
                savedSettings.Save();
            } catch( Exception exc ) {
                FormMessage.ExceptionTextOut( exc );
            }
        }
        #endregion

        #region ctxmenu
        /// <summary>
        /// Draws a 16×16 icon made of two horizontal bars, at rows 4–6 and 9–11. If drawing throws,
        /// null is returned instead of a partly drawn bitmap.
        /// </summary>
        private Bitmap getEqualImage( Color color )
        {
            Bitmap bitmap = null;
            try {
                bitmap = new Bitmap( 16, 16 );

                using( Graphics graphics = Graphics.FromImage( bitmap ) ) {
                    using( Brush brush = new SolidBrush( color ) ) {
                        // The bars are 3 pixels high with a 2-pixel gap between them, which forms
                        // an equals sign.
                        graphics.FillRectangle( brush, 0, 4, 16, 3 );
                        graphics.FillRectangle( brush, 0, 9, 16, 3 );
                    }
                }
            } catch {
                bitmap = null;
            }
            return bitmap;
        }

        /// <summary>
        /// Draws a 20×16 icon: a 4-pixel bar across the full width in the first color, with a 6×8
        /// block in the second color in the middle. Returns null if drawing throws.
        /// </summary>
        private Bitmap getContainsImage( Color color, Color color2 )
        {
            Bitmap bitmap = null;
            try {
                bitmap = new Bitmap( 20, 16 );

                using( Graphics graphics = Graphics.FromImage( bitmap ) ) {
                    using( Brush brush = new SolidBrush( color ) ) {
                        graphics.FillRectangle( brush, 0, 6, 20, 4 );
                    }
                    using( Brush brush2 = new SolidBrush( color2 ) ) {
                        // The block spans x 7–12, which centres it on the 20-pixel bar.
                        graphics.FillRectangle( brush2, 7, 4, 6, 8 );
                    }
                }
            } catch {
                bitmap = null;
            }
            return bitmap;
        }

        /// <summary>
        /// Same layout as getContainsImage, but the block in the second color sits at the left end
        /// of the bar. Returns null if drawing throws.
        /// </summary>
        private Bitmap getStartWithImage( Color color, Color color2 )
        {
            Bitmap bitmap = null;
            try {
                bitmap = new Bitmap( 20, 16 );

                using( Graphics graphics = Graphics.FromImage( bitmap ) ) {
                    using( Brush brush = new SolidBrush( color ) ) {
                        graphics.FillRectangle( brush, 0, 6, 20, 4 );
                    }
                    using( Brush brush2 = new SolidBrush( color2 ) ) {
                        // The block starts at x 0, so it marks the start of the bar.
                        graphics.FillRectangle( brush2, 0, 4, 6, 8 );
                    }
                }
            } catch {
                bitmap = null;
            }
            return bitmap;
        }

        /// <summary>
        /// Same layout as getContainsImage, but the block in the second color sits at the right end
        /// of the bar. Returns null if drawing throws.
        /// </summary>
        private Bitmap getEndWithImage( Color color, Color color2 )
        {
            Bitmap bitmap = null;
            try {
                bitmap = new Bitmap( 20, 16 );

                using( Graphics graphics = Graphics.FromImage( bitmap ) ) {
                    using( Brush brush = new SolidBrush( color ) ) {
                        graphics.FillRectangle( brush, 0, 6, 20, 4 );
                    }
                    using( Brush brush2 = new SolidBrush( color2 ) ) {
                        // x 14 plus width 6 reaches the last column, 19, so the block marks the
                        // end of the bar.
                        graphics.FillRectangle( brush2, 14, 4, 6, 8 );
                    }
                }
            } catch {
                bitmap = null;
            }
            return bitmap;
        }

        /// <summary>
        /// Plays the embedded tick sound as short feedback, for example when an edit is rejected.
        /// Any failure is ignored.
        /// </summary>
        public static void actionTick()
        {
            try {
                var audioPlayer = new SoundPlayer( Resources.actiontick );
                // SoundPlayer.Play plays asynchronously, so the caller does not wait for the sound
                // to finish.
                audioPlayer.Play();
            } catch {
            }
        }

        /// <summary>
        /// Reads a window's title into a buffer of nMaxCount characters and returns it normalized;
        /// returns "" when the window has no title or the call fails.
        /// </summary>
        string getWindowText( IntPtr windowHandle )
        {
            StringBuilder stringBuilder = new StringBuilder( nMaxCount );

            string text = "";
            // GetWindowText returns the number of characters copied, so 0 covers both an empty
            // title and a failed call.
            if( GetWindowText( windowHandle, stringBuilder, nMaxCount ) > 0 ) {
                text = stringBuilder.ToString();
            }
            return normalizeText( text );
        }

        /// <summary>
        /// Lowercases the text with the current culture and replaces every comma with an
        /// underscore. Commas separate the fields of a saved data line, so a comma inside a name
        /// would shift the fields; for example, "Report, Final" becomes "report_ final".
        /// </summary>
        string normalizeText( string text )
        {
            return text.ToLower().Replace( ",", "_" );
        }

        /// <summary>
        /// Returns the lowercased name of the process that owns the window, or "" when the id is 4
        /// or lower or the process can no longer be read.
        /// </summary>
        string getProcessName( IntPtr windowHandle )
        {
            uint processID = 0;
            string text = "";
            try {
                GetWindowThreadProcessId( windowHandle, out processID );
                if( processID > 4 ) {
                    text = Process.GetProcessById( ( int ) processID ).ProcessName.ToLower();
                }
            } catch {
            }
            return text;
        }

        #endregion

        #region DataView 
        /// <summary>
        /// Handles a click on a grid cell. The filter-type and check-box columns only change the
        /// view; a click on any other column rewrites the row's saved line and saves it.
        /// </summary>
        private void dataGridView1_CellMouseClick( object sender, DataGridViewCellMouseEventArgs e )
        {
            try {
                DataGridViewRow dataGridViewRow = dataGridView1.Rows[ e.RowIndex ];

                // Finds the saved line from the names shown in the row; the resulting index is
                // used for every change below.
                int index = getSavedDataIndexByProcessAndWindow( dataGridViewRow.Cells[ indexColumnProcessName ].Value.ToString(),
                    dataGridViewRow.Cells[ indexColumnWindowName ].Value.ToString(), false );

                // The cell goes into the context menu's Tag and the saved index into the cell's
                // Tag, so the menu handlers can find both again later.
                if( e.ColumnIndex == indexColumnFilterType ) {
                    DataGridViewCell dataGridViewCell = dataGridViewRow.Cells[ indexColumnFilterType ];
                    filterCtxMenuStrip.Tag = dataGridViewCell;
                    dataGridViewCell.Tag = index;
                    filterCtxMenuStrip.Show( Cursor.Position );
                    return;
                }

                // Selection is only the check-box cell's Tag: any non-null value means selected.
                // It is redrawn and counted, but never saved.
                if( e.ColumnIndex == indexColumnCheckBox ) {
                    DataGridViewCell dataGridViewCell = dataGridViewRow.Cells[ indexColumnCheckBox ];
                    dataGridViewCell.Tag = dataGridViewCell.Tag == null ? "Cica" : null;
                    dataGridViewCell.Value = getCheckBoxCellImage( ( DataGridViewImageCell ) dataGridViewCell );
                    showItemNumber();
                    return;
                }

                //nem kattintottunk a fentebbi 2 oszlopra. Ekkor megváltoztatjuk a settingset is.

                string[] splittedDataLine = savedSettings.itemList[ index ].Split( ",".ToCharArray() );

                // Any value other than "0" counts as on, so a click turns it into "0", and "0"
                // turns into "1".
                if( e.ColumnIndex == indexColumnEnable ) {
                    if( splittedDataLine[ indexDataEnable ] != "0" )
                        splittedDataLine[ indexDataEnable ] = "0";
                    else
                        splittedDataLine[ indexDataEnable ] = "1";

                } else if( e.ColumnIndex == indexColumnWindowNameType ) {
                    // Cycles the window-name match type through 0 up to HeaderNameEnum.EndsWith
                    // and then back to 0; for example, EndsWith becomes 0 on the next click.
                    int whichType = Convert.ToInt32( splittedDataLine[ indexDataWindowNameType ] );
                    whichType++;
                    if( whichType > ( int ) HeaderNameEnum.EndsWith )
                        whichType = 0;
                    splittedDataLine[ indexDataWindowNameType ] = whichType.ToString();

                } else if( e.ColumnIndex == indexColumnExclude ) {
                    if( splittedDataLine[ indexDataExclude ] != "0" )
                        splittedDataLine[ indexDataExclude ] = "0";
                    else
                        splittedDataLine[ indexDataExclude ] = "1";
                }

                // A click on any other column, such as the process name, still rewrites and saves
                // the line, unchanged.
                string newDataLine = string.Join( ",", splittedDataLine );
                updateRow( dataGridViewRow, newDataLine );

                // The row's Tag, set by updateRow, and the saved entry must hold the same string,
                // because getSavedDataIndexByRow finds entries by exact text.
                savedSettings.itemList[ index ] = newDataLine;
                savedSettings.Save();
            } catch( Exception exc ) {
                FormMessage.ExceptionTextOut( exc );
            }
        }

        /// <summary>
        /// Refreshes an existing row from a data line by building a temporary row with buildRow and
        /// copying its cell values. Cell 0 keeps its value, and the row's Tag is set to the line.
        /// </summary>
        void updateRow( DataGridViewRow row, string dataLine )
        {
            DataGridViewRow newRow = buildRow( dataLine );

            // Starting at index 1 leaves the first cell as it was.
            for( int index = 1; index < newRow.Cells.Count; index++ ) {
                row.Cells[ index ].Value = newRow.Cells[ index ].Value;
            }

            //index = 1 kihagy egy element.
            row.Tag = dataLine;
        }

        /// <summary>
        /// Rebuilds the filter context menu each time it opens and marks the target row with an
        /// arrow in place of its check-box image.
        /// </summary>
        private void filterCtxMenuStrip_Opening( object sender, CancelEventArgs e )
        {
            try {
                lbInfo.Text = "";
                // The target cell was stored in the menu's Tag by dataGridView1_CellMouseClick.
                DataGridViewCell featuresCell = ( DataGridViewCell ) filterCtxMenuStrip.Tag;
                //rmb gomb megtartja a jobbra lévő képet.
                checkBoxImage = dataGridView1.Rows[ featuresCell.RowIndex ].Cells[ indexColumnCheckBox ].Value;
                // The saved check-box image goes into checkBoxImage and is put back in
                // filterCtxMenuStrip_Closing. With the dark theme, the arrow is recolored to the
                // form's ForeColor.
                Image image = Resources.rightarrow;
                if( savedSettings.darkTheme ) {
                    image = ClassMyImages.ChangeToColor( ( Bitmap ) image, ForeColor );
                }
                dataGridView1.Rows[ featuresCell.RowIndex ].Cells[ indexColumnCheckBox ].Value = image;

                //Items
                filterCtxMenuStrip.Items.Clear();

                // The Default entry has Tag -1, the same value a saved line uses to mean that no
                // filter of its own is set.
                defaultCtxMenuItem = new ToolStripMenuItem();
                defaultCtxMenuItem.Text = LangClass.getTextFromDict( "Default" );
                defaultCtxMenuItem.Image = ClassMyImages.getCross( Color.Black );
                defaultCtxMenuItem.Tag = -1;
                filterCtxMenuStrip.Items.Add( defaultCtxMenuItem );
                // Groups are lettered from 'A'. Each separator in selectWinToolsMenu starts the
                // next letter, so three groups are labelled [A], [B] and [C].
                char character = 'A';
                addToolStripLabel( character );

                foreach( ToolStripItem item in selectWinToolsMenu.DropDownItems ) {
                    try {
                        if( item is ToolStripMenuItem ) {
                            ToolStripMenuItem newItem = new ToolStripMenuItem();
                            newItem.Text = item.Text;
                            int index = ( int ) item.Tag;
                            newItem.Tag = item.Tag;
                            // The icon comes from filterCtxMenuImages, indexed by the filter's int
                            // Tag.
                            newItem.Image = filterCtxMenuImages[ index ];
                            filterCtxMenuStrip.Items.Add( newItem );
                        } else if( item is ToolStripSeparator ) {
                            character++;
                            addToolStripLabel( character );
                        }
                    } catch {
                    }
                }
            } catch {
            }
        }

        /// <summary>
        /// Adds a separator followed by a label showing the group letter in brackets. Neither item
        /// has a Tag, so clicks on them are ignored.
        /// </summary>
        private void addToolStripLabel( char character )
        {
            // The text "-" makes the tool strip create a ToolStripSeparator rather than a text
            // item.
            filterCtxMenuStrip.Items.Add( "-" );
            ToolStripLabel toolStripLabel = new ToolStripLabel( "   [" + character.ToString() + "]" );
            filterCtxMenuStrip.Items.Add( toolStripLabel );
        }

        /// <summary>
        /// Highlights in red the entry that matches the row's saved filter type, once the menu is
        /// shown.
        /// </summary>
        private void filterCtxMenuStrip_Opened( object sender, EventArgs e )
        {
            try {
                int index = ( int ) ( ( DataGridViewCell ) filterCtxMenuStrip.Tag ).Tag;
                string[] splittedDataLine = savedSettings.itemList[ index ].Split( ",".ToCharArray() );
                int whichFilterType = Convert.ToInt32( splittedDataLine[ indexDataFilterType ] );
                // A negative filter type means the default filter, so the Default entry is
                // highlighted.
                if( whichFilterType < 0 ) {
                    defaultCtxMenuItem.BackgroundImage = ClassMyImages.menuBackImage( defaultCtxMenuItem, Color.Red );
                } else {
                    // Stops at the first entry whose Tag equals the saved type. Labels and
                    // separators are skipped because they are not ToolStripMenuItems.
                    foreach( ToolStripItem toolStripItem in filterCtxMenuStrip.Items ) {
                        try {
                            if( toolStripItem is ToolStripMenuItem ) {
                                if( whichFilterType == ( int ) toolStripItem.Tag ) {
                                    toolStripItem.BackgroundImage = ClassMyImages.menuBackImage( toolStripItem, Color.Red );
                                    break;
                                }
                            }
                        } catch {
                        }
                    }
                }
            } catch {
            }

        }

        /// <summary>
        /// Puts back the check-box image saved in filterCtxMenuStrip_Opening, whether or not an
        /// entry was clicked.
        /// </summary>
        private void filterCtxMenuStrip_Closing( object sender, ToolStripDropDownClosingEventArgs e )
        {
            try {
                DataGridViewCell featuresCell = ( DataGridViewCell ) filterCtxMenuStrip.Tag;
                //rmb gomb visszaadja a régi képet, add nem készítünk új settingset.
                dataGridView1.Rows[ featuresCell.RowIndex ].Cells[ indexColumnCheckBox ].Value = checkBoxImage;
            } catch {
            }
        }

        /// <summary>
        /// Writes the chosen filter index, or -1 for Default, into the row's saved line and saves
        /// it.
        /// </summary>
        private void filterCtxMenuStrip_ItemClicked( object sender, ToolStripItemClickedEventArgs e )
        {
            try {
                // Labels and separators have no Tag, so clicks on them are ignored.
                if( e.ClickedItem.Tag == null )
                    return;

                closeRootMenu( e.ClickedItem );
                DataGridViewCell dataGridViewCell = ( DataGridViewCell ) filterCtxMenuStrip.Tag;
                int index = ( int ) dataGridViewCell.Tag;
                string[] splittedDataLine = savedSettings.itemList[ index ].Split( ",".ToCharArray() );
                // The saved index comes from the cell's Tag, which was set when the menu was
                // opened.
                splittedDataLine[ indexDataFilterType ] = ( ( int ) e.ClickedItem.Tag ).ToString();
                string newDataLine = string.Join( ",", splittedDataLine );
                updateRow( dataGridViewCell.OwningRow, newDataLine );

                savedSettings.itemList[ index ] = newDataLine;
                savedSettings.Save();
            } catch( Exception exc ) {
                FormMessage.ExceptionTextOut( exc );
            }
        }

        /// <summary>
        /// Both fields are set by dataGridView1_CellBeginEdit and read by
        /// dataGridView1_CellEndEdit, so a window-name edit relies on that pair of calls.
        /// </summary>
        string originalWindowName;
        int originalDataIndex = -1;
        /// <summary>
        /// Allows editing only of the window-name column, and only for rows that match a saved
        /// line; otherwise the edit is cancelled.
        /// </summary>
        private void dataGridView1_CellBeginEdit( object sender, DataGridViewCellCancelEventArgs e )
        {
            try {
                if( e.ColumnIndex != indexColumnWindowName ) {
                    return;
                }

                originalWindowName = dataGridView1.Rows[ e.RowIndex ].Cells[ indexColumnWindowName ].Value.ToString();
                string processName = dataGridView1.Rows[ e.RowIndex ].Cells[ indexColumnProcessName ].Value.ToString();

                originalDataIndex = getSavedDataIndexByProcessAndWindow( processName, originalWindowName, false );
                // A negative index means no saved line matches the row, so there would be nothing
                // to update.
                if( originalDataIndex < 0 ) {
                    e.Cancel = true;
                }

            } catch {
                // Any failure cancels the edit and gives an audible tick.
                e.Cancel = true;
                actionTick();
            }
        }

        /// <summary>
        /// Normalizes the edited window name, rejects it if it would duplicate another row, and
        /// otherwise stores it in the saved line.
        /// </summary>
        private void dataGridView1_CellEndEdit( object sender, DataGridViewCellEventArgs e )
        {
            DataGridViewRow editRow = null;
            try {
                if( e.ColumnIndex != indexColumnWindowName ) {
                    return;
                }

                editRow = dataGridView1.Rows[ e.RowIndex ];

                // An empty edit leaves a null Value, which is turned into "" so that ToString
                // works below.
                if( editRow.Cells[ indexColumnWindowName ].Value == null ) {
                    editRow.Cells[ indexColumnWindowName ].Value = "";
                }

                // The name is normalized the same way as names read from windows: lowercased, with
                // commas turned into underscores.
                editRow.Cells[ indexColumnWindowName ].Value = normalizeText( editRow.Cells[ indexColumnWindowName ].Value.ToString() );

                //végigmegyünk az összes soron
                bool sameElementFound = false;
                // Two rows clash when both the process name and the window name are equal; the
                // edited row itself is skipped.
                foreach( DataGridViewRow row in dataGridView1.Rows ) {
                    if( row != editRow ) {
                        if( row.Cells[ indexColumnProcessName ].Value.ToString() == editRow.Cells[ indexColumnProcessName ].Value.ToString() ) {
                            if( row.Cells[ indexColumnWindowName ].Value.ToString() == editRow.Cells[ indexColumnWindowName ].Value.ToString() ) {
                                sameElementFound = true;
                                break;
                            }
                        }
                    }
                }
                // On a clash, the row is rebuilt from its saved line, which undoes the edit, and
                // nothing is saved.
                if( sameElementFound ) {
                    updateRow( editRow, savedSettings.itemList[ originalDataIndex ] );
                    actionTick();
                } else {
                    // originalDataIndex comes from dataGridView1_CellBeginEdit, so only that saved
                    // line is changed.
                    string[] splittedDataLine = savedSettings.itemList[ originalDataIndex ].Split( ",".ToCharArray() );
                    splittedDataLine[ indexDataWindowName ] = editRow.Cells[ indexColumnWindowName ].Value.ToString();
                    string newDataLine = string.Join( ",", splittedDataLine );
                    updateRow( editRow, newDataLine );

                    savedSettings.itemList[ originalDataIndex ] = newDataLine;
                    savedSettings.Save();
                }
            } catch {
                // On any failure, the row is restored from its saved line, and a failure of that
                // restore is ignored as well.
                try {
                    updateRow( editRow, savedSettings.itemList[ originalDataIndex ] );
                    actionTick();
                } catch {
                }
            }
        }

        #endregion

        #region CRUD
        /// <summary>
        /// Enables the entries of the data menu based on the grid's rows and on ClassKey.activated.
        /// </summary>
        private void dataMenu_DropDownOpening( object sender, EventArgs e )
        {
            try {
                exportMenu.Enabled = ClassKey.activated;
                importMenu.Enabled = ClassKey.activated;
                bool existsRowVisible = false;
                bool existsRowSelected = false;
                // Only visible rows count. The loop stops at the first visible row that is
                // selected, since both flags are then known.
                foreach( DataGridViewRow row in dataGridView1.Rows ) {
                    if( row.Visible ) {
                        existsRowVisible = true;
                        if( row.Cells[ indexColumnCheckBox ].Tag != null ) {
                            existsRowSelected = true;
                            break;
                        }
                    }
                }
                // View and refresh need at least one row, visible or not.
                viewMenu.Enabled = dataGridView1.Rows.Count > 0;
                refreshMenu.Enabled = dataGridView1.Rows.Count > 0;
                selectMenu.Enabled = existsRowVisible;
                selectedMenu.Enabled = existsRowSelected;
            } catch {
            }
        }

        /// <summary>
        /// Runs the data-menu command for the clicked item. Errors are shown to the user through
        /// FormMessage.
        /// </summary>
        private void dataMenu_DropDownItemClicked( object sender, ToolStripItemClickedEventArgs e )
        {
            try {
                closeRootMenu( e.ClickedItem );

                //Enabled-et nem vizsgáljuk mert azok automatikusan handelödnek
                if( e.ClickedItem == refreshMenu ) {
                    dataGridViewBuild();

                } else if( e.ClickedItem == exportMenu ) {
                    export();

                } else if( e.ClickedItem == importMenu ) {
                    import();

                }
            } catch( Exception exc ) {
                FormMessage.ExceptionTextOut( exc );
            } finally {
                // blockRowValueChanged is cleared on every path, including failures, so
                // tbSearch_TextChanged is not left blocked.
                blockRowValueChanged = false;
            }
        }

        /// <summary>
        /// Asks for a target file and writes all saved rule lines and custom filters to it as
        /// indented XML.
        /// </summary>
        private void export()
        {
            lbInfo.Text = "";
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = ewiFileDescription + "|*.ewi";
            if( saveFileDialog.ShowDialog() != DialogResult.OK ) {
                return;
            }

            XmlWriterSettings settings = new XmlWriterSettings() { Indent = true, IndentChars = "    " };

            // The writer is closed also when a write throws.
            using XmlWriter writer = XmlWriter.Create( saveFileDialog.FileName, settings );
            writer.WriteStartDocument();

            // The header comments give the company, product, version and export time; import
            // ignores them.
            writer.WriteComment( Application.CompanyName );
            writer.WriteComment( Application.ProductName );
            writer.WriteComment( Application.ProductVersion );
            writer.WriteComment( DateTime.Now.ToString() );

            // The root element is the product name with its spaces removed, since XML element
            // names cannot contain spaces.
            writer.WriteStartElement( Application.ProductName.Replace( " ", "" ) );

            // The first settings element holds one softwareText element for each rule line; the
            // second holds one customText element for each custom filter. Import finds them by
            // their element names only.
            writer.WriteStartElement( settingsText );
            foreach( string s in savedSettings.itemList ) {
                writer.WriteElementString( softwareText, s );
            }
            writer.WriteEndElement();

            writer.WriteStartElement( settingsText );
            foreach( string s in savedSettings.customFilters ) {
                writer.WriteElementString( customText, s );
            }
            writer.WriteEndElement();

            writer.Close();

            // The info label shows the export menu's text followed by the translated "OK".
            lbInfo.Text = exportMenu.Text + ": " + LangClass.getTextFromDict( "OK" );
        }

        /// <summary>
        /// Használali a first run majd a data és filter menü is.
        /// A first rnu esetén csak az alapértelemzettvonalakat adja hozzá
        /// Az utóbbi esetében csak a filtert cseréli le -- Ezt a futtatás előtt csinálja.
        /// </summary>
        public void import( importEnum importEnum = importEnum.All )
        {
            lbInfo.Text = "";
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = ewiFileDescription + "|*.ewi";
            // The default modes read the embedded default file and show no dialog; all other modes
            // need a file from the dialog and stop if it is cancelled.
            if( importEnum != importEnum.DefaultData && importEnum != importEnum.DefaultFilter &&
                openFileDialog.ShowDialog() != DialogResult.OK ) {
                return;
            }

            // rowCount counts the rule lines added and changedFilterCount the custom slots
            // replaced; both are shown when the import ends.
            int changedFilterCount = 0;
            int rowCount = 0;
            List<string> customFilters = new List<string>();

            // A custom filter line must hold exactly 25 values, 5 × 5, and a rule line exactly 6
            // fields; lines of any other length are skipped.
            int customElements = 5 * 5;
            int whitelistElements = 6;
            List<string> whitelistTexts = new List<string>();

            // Builds the set of "process,window" keys that are already saved. Only lines with 6
            // fields give a key.
            foreach( string itemStr in savedSettings.itemList ) {
                string[] itemElements = itemStr.Split( ",".ToCharArray() );
                if( itemElements.Count() == whitelistElements ) {
                    whitelistTexts.Add( itemElements[ indexDataProcessName ] + "," + itemElements[ indexDataWindowName ] );
                }
            }

            // The same reading loop serves the embedded default text and a file chosen by the
            // user.
            XmlReader xmlReader = null;
            if( importEnum == importEnum.DefaultData || importEnum == importEnum.DefaultFilter )
                xmlReader = XmlReader.Create( new StringReader( Resources.defaultewi ) );
            else
                xmlReader = XmlReader.Create( openFileDialog.FileName );

            // The reader is closed also when a malformed file makes Read throw.
            using( xmlReader )
            while( xmlReader.Read() ) {

                try {


                    // Only start elements matter. ReadString moves the reader past the element's
                    // text.
                    if( xmlReader.IsStartElement() ) {
                        if( xmlReader.Name == softwareText ) {

                            // The filter-only modes skip rule lines.
                            if( importEnum == importEnum.OnlyFilter )
                                continue;
                            if( importEnum == importEnum.DefaultFilter )
                                continue;

                            string text = xmlReader.ReadString();

                            string[] itemElements = text.Split( ",".ToCharArray() );
                            // Wrong field counts are skipped silently and are not counted.
                            if( itemElements.Count() != whitelistElements )
                                continue;

                            // The key is the process name and window name joined with a comma,
                            // which neither of them holds.
                            string listText = itemElements[ indexDataProcessName ] + "," + itemElements[ indexDataWindowName ];
                            // A line is added only if its key is new. The key is added at once, so
                            // a second line with the same key in the same file is skipped too.
                            if( !whitelistTexts.Contains( listText ) ) {
                                savedSettings.itemList.Add( text );
                                whitelistTexts.Add( listText );
                                rowCount++;
                            }
                        } else if( xmlReader.Name == customText ) {

                            // The data-only modes skip custom filters.
                            if( importEnum == importEnum.OnlyData )
                                continue;
                            if( importEnum == importEnum.DefaultData )
                                continue;

                            string text = xmlReader.ReadString();
                            string[] filterElements = text.Split( ",".ToCharArray() );
                            // Valid custom filters are only collected here; they are applied after
                            // the loop ends.
                            if( filterElements.Count() != customElements )
                                continue;

                            customFilters.Add( text );
                        }
                    }
                } catch {
                }

            }
            xmlReader.Close();

            // Custom filters are replaced only when exactly 4 were read. Each slot counts only if
            // its text differs. For example, if 1 of the 4 changed, changedFilterCount becomes 1.
            if( customFilters.Count == 4 ) {
                for( int index = 0; index < 4; index++ ) {

                    if( savedSettings.customFilters[ index ] != customFilters[ index ] ) {
                        savedSettings.customFilters[ index ] = customFilters[ index ];
                        changedFilterCount++;
                    }
                }
            }

            // Saves even when nothing changed, then rebuilds the grid and reloads the custom
            // filters so that both show the imported data.
            savedSettings.Save();

            dataGridViewBuild();
            loadCustomFilters();

            // Shows added rows and changed filters; for example, "Import: 3 / 1" means 3 new lines
            // and 1 replaced slot.
            lbInfo.Text = importMenu.Text + ": " + rowCount.ToString() + " / " + changedFilterCount.ToString();

        }

        #endregion

        #region FilterSelect
        private void selectMenu_DropDownOpening( object sender, EventArgs e )
        {

        }

        /// <summary>
        /// Selects all, none, or the opposite of the current selection among the visible rows only;
        /// hidden rows keep their selection.
        /// </summary>
        private void selectMenu_DropDownItemClicked( object sender, ToolStripItemClickedEventArgs e )
        {
            try {
                closeRootMenu( e.ClickedItem );
                foreach( DataGridViewRow row in dataGridView1.Rows ) {
                    try {
                        // Rows hidden by the view menu or the search box are left unchanged.
                        if( !row.Visible )
                            continue;

                        DataGridViewCell featuresCell = row.Cells[ indexColumnCheckBox ];

                        if( e.ClickedItem == allMenu ) {
                            featuresCell.Tag = "Cica";
                            featuresCell.Value = getCheckBoxCellImage( ( DataGridViewImageCell ) featuresCell );

                        } else if( e.ClickedItem == noneMenu ) {
                            featuresCell.Tag = null;
                            featuresCell.Value = getCheckBoxCellImage( ( DataGridViewImageCell ) featuresCell );

                        } else if( e.ClickedItem == invertMenu ) {
                            // Inverts the selection by swapping a null Tag and a non-null Tag.
                            featuresCell.Tag = featuresCell.Tag == null ? "Cica" : null;
                            featuresCell.Value = getCheckBoxCellImage( ( DataGridViewImageCell ) featuresCell );

                        }
                    } catch { }
                }
                showItemNumber();
            } catch( Exception exc ) {
                FormMessage.ExceptionTextOut( exc );
            }
        }
        #endregion

        #region EditSelected
        private void selectedMenu_DropDownOpening( object sender, EventArgs e )
        {

        }

        /// <summary>
        /// Applies the clicked command to every row that is both visible and selected, then saves
        /// once at the end.
        /// </summary>
        private void selectedMenu_DropDownItemClicked( object sender, ToolStripItemClickedEventArgs e )
        {

            try {
                closeRootMenu( e.ClickedItem );
                // The loop runs from the last row to the first, so RemoveAt does not shift rows
                // that have not been visited yet.
                for( int rowIndex = dataGridView1.Rows.Count - 1; rowIndex >= 0; rowIndex-- ) {
                    try {
                        if( !dataGridView1.Rows[ rowIndex ].Visible )
                            continue;

                        // A null Tag in the check-box cell means the row is not selected.
                        if( dataGridView1.Rows[ rowIndex ].Cells[ indexColumnCheckBox ].Tag == null )
                            continue;

                        if( e.ClickedItem == deleteMenu ) {

                            // List.Remove removes the first entry with the same text as the row's
                            // Tag.
                            savedSettings.itemList.Remove( dataGridView1.Rows[ rowIndex ].Tag.ToString() );
                            dataGridView1.Rows.RemoveAt( rowIndex );

                        } else if( e.ClickedItem == defaultFilterSelectedMenu ) {

                            // Each branch finds the saved entry by the row's exact line, then
                            // builds the new line from row.Tag and writes it back to the grid and
                            // the list.
                            int index = getSavedDataIndexByRow( dataGridView1.Rows[ rowIndex ] );

                            string[] splittedDataLine = dataGridView1.Rows[ rowIndex ].Tag.ToString().Split( ",".ToCharArray() );
                            splittedDataLine[ indexDataFilterType ] = "-1";
                            string newDataLine = string.Join( ",", splittedDataLine );
                            updateRow( dataGridView1.Rows[ rowIndex ], newDataLine );

                            savedSettings.itemList[ index ] = newDataLine;

                        } else if( e.ClickedItem == excludedIncludedSelectedMenu ) {

                            int index = getSavedDataIndexByRow( dataGridView1.Rows[ rowIndex ] );

                            string[] splittedDataLine = dataGridView1.Rows[ rowIndex ].Tag.ToString().Split( ",".ToCharArray() );
                            // Toggles only between "0" and "1": any value other than "0" becomes
                            // "0".
                            splittedDataLine[ indexDataExclude ] = splittedDataLine[ indexDataExclude ] == "0" ? "1" : "0";
                            string newDataLine = string.Join( ",", splittedDataLine );
                            updateRow( dataGridView1.Rows[ rowIndex ], newDataLine );

                            savedSettings.itemList[ index ] = newDataLine;

                        } else if( e.ClickedItem.Tag is HeaderNameEnum ) {

                            // Items whose Tag is a HeaderNameEnum value set the window-name match
                            // type to that value's number.
                            int index = getSavedDataIndexByRow( dataGridView1.Rows[ rowIndex ] );

                            string[] splittedDataLine = dataGridView1.Rows[ rowIndex ].Tag.ToString().Split( ",".ToCharArray() );
                            splittedDataLine[ indexDataWindowNameType ] = ( ( int ) e.ClickedItem.Tag ).ToString();
                            string newDataLine = string.Join( ",", splittedDataLine );
                            updateRow( dataGridView1.Rows[ rowIndex ], newDataLine );

                            savedSettings.itemList[ index ] = newDataLine;
                        }
                    } catch { }
                }
                showItemNumber();
                // One save covers all the rows changed in the loop.
                savedSettings.Save();
            } catch( Exception exc ) {
                FormMessage.ExceptionTextOut( exc );
            }
        }

        /// <summary>
        /// Returns the row's position in itemList by exact match with row.Tag, or -1 when no saved
        /// line equals it.
        /// </summary>
        int getSavedDataIndexByRow( DataGridViewRow row )
        {
            string find = row.Tag.ToString();
            return savedSettings.itemList.IndexOf( find );
        }
        #endregion

        #region ViewSelect
        private void viewMenu_DropDownOpening( object sender, EventArgs e )
        {

        }

        /// <summary>
        /// Sets which rows are shown. Each choice replaces the visibility of every row, except
        /// invert, which flips the current visibility.
        /// </summary>
        private void viewMenu_DropDownItemClicked( object sender, ToolStripItemClickedEventArgs e )
        {
            try {
                closeRootMenu( e.ClickedItem );
                foreach( DataGridViewRow row in dataGridView1.Rows ) {
                    try {
                        // Shows every row, which also clears any hiding done by the search box.
                        if( e.ClickedItem == allViewMenu ) {
                            row.Visible = true;

                        } else if( e.ClickedItem == selectedViewMenu ) {
                            DataGridViewCell featuresCell = row.Cells[ indexColumnCheckBox ];
                            row.Visible = featuresCell.Tag != null;

                        } else if( e.ClickedItem == excludedViewMenu ) {

                            // Shows a row only when its exclude field is not "0".
                            string[] splittedDataLine = row.Tag.ToString().Split( ",".ToCharArray() );
                            row.Visible = splittedDataLine[ indexDataExclude ] != "0";

                        } else if( e.ClickedItem == defaultFilterViewMenu ) {

                            string[] splittedDataLine = row.Tag.ToString().Split( ",".ToCharArray() );
                            int whichFilterToUse = Convert.ToInt32( splittedDataLine[ indexDataFilterType ] );
                            // A negative filter type means the row uses the default filter.
                            row.Visible = whichFilterToUse < 0;

                        } else if( e.ClickedItem == invertViewMenu ) {
                            row.Visible = !row.Visible;
                        } else if( e.ClickedItem == emptyTitleViewMenu ) {
                            string[] splittedDataLine = row.Tag.ToString().Split( ",".ToCharArray() );
                            // Shows only rows whose saved window name is empty.
                            row.Visible = splittedDataLine[ indexDataWindowName ] == "";
                        }
                    } catch { }
                }

                showItemNumber();
            } catch( Exception exc ) {
                FormMessage.ExceptionTextOut( exc );
            }
        }
        #endregion

        /// <summary>
        /// Shows the rows whose process or window name contains the search text, and updates the
        /// item count.
        /// </summary>
        private void tbSearch_TextChanged( object sender, EventArgs e )
        {
            try {
                // Does nothing until the form has finished starting up.
                if( !initOk )
                    return;

                // Also does nothing while blockRowValueChanged is set.
                if( blockRowValueChanged ) {
                    return;
                }

                foreach( DataGridViewRow row in dataGridView1.Rows ) {
                    try {
                        // Empty search text shows every row again.
                        if( string.IsNullOrEmpty( tbSearch.Text ) ) {
                            row.Visible = true;
                        } else {
                            // The search text is lowercased to match the lowercasing done by
                            // normalizeText and getProcessName; for example, "Note" matches a
                            // process named "notepad".
                            string searchText = tbSearch.Text.ToLower();
                            string processName = row.Cells[ indexColumnProcessName ].Value.ToString();
                            string windowName = row.Cells[ indexColumnWindowName ].Value.ToString();

                            row.Visible = processName.Contains( searchText ) || windowName.Contains( searchText );
                        }
                    } catch {
                    }
                }
                showItemNumber();
            } catch {
            }
        }

    }
}
