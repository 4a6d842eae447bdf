/*
 * Edits a learner event list file through a CommonActionModel. The destination side offers three
 * lists (ABC, 123 and a user list) and the source side offers three lists (custom events, the
 * standard event list and drugs). Button, menu and drag-drop handlers change dstList, the model's
 * CurrentActions and CurrentGroups, or both, and most of them then call ReloadDstList to refill
 * dstList from model.GetDstList so the view and the model line up again. The model raises
 * DirtyChanged, which enables saving. Closing the form or loading another file asks the user
 * before dirty edits are dropped. A FileSystemWatcher reloads the file when it is written from
 * outside, and it is switched off during LoadFile, saving and synchronizing. The drag fields are
 * shared by the mouse handlers of both lists and by the drop handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using UnifiedTools;
using SapsCommonResources;
using SapsCommonResources.DataModels;


namespace CommonActionEditor
{
	public partial class CommonActionForm : Form
	{
		//Filemanager for handling file location changes between WinXP and Vista
		private FileLocationManager fileLocationManager;

		/// <summary>
		/// Folder that the open dialog starts in and that holds the custom action file. RunApp sets
		/// it from GetOfflinePath(true).
		/// </summary>
		private string path = "";
		/// <summary>
		/// Set by LoadFile from GetOfflinePath(false). It holds the default action list and the
		/// patient's default copy that restore reads.
		/// </summary>
		private string readOnlyPath = "";

		/// <summary>
		/// The edited file's name without its folder or extension, shown in the window title.
		/// </summary>
		private string patientName = "";
		/// <summary>
		/// Raw constructor argument. It may be empty, a bare path, or a path with a "file=" prefix.
		/// </summary>
		private string actionFile = "";
		/// <summary>
		/// Built as path plus CUSTOM_ACTION. It is passed both to model.LoadFiles and to
		/// model.Save.
		/// </summary>
		private string customFile = "";
		/// <summary>
		/// File that saving writes to. LoadFile changes it only when its setCurrentFile argument is
		/// true.
		/// </summary>
		private string userFile = "";
		/// <summary>
		/// A file with the same name as the edited file, placed in readOnlyPath. The restore button
		/// reloads from it.
		/// </summary>
		private string patientDefaultAction = "";

		/// <summary>
		/// Indexed by the destination combo's SelectedIndex, so its three entries must follow the
		/// ABC, 123, user order used in LoadDstListType. The third entry matches restoreBtn_Click,
		/// which clears the user list instead of restoring it.
		/// </summary>
		private readonly string[] ListTypeRestoreButtonText = new string[]
		{
			Translator.resTranslate("Restore")
		,	Translator.resTranslate("Restore")
		,	Translator.resTranslate("Clear")
		};



		/// <summary>
		/// Looked up first in readOnlyPath, and in a fixed install folder when it is absent there.
		/// </summary>
		private const string AVAILABLE_ACTION_LIST_DEFAULT = "ZalrevelDefaultAction.defaultaction";
		/// <summary>
		/// File name of the custom event list, combined with path in LoadFile.
		/// </summary>
		private const string CUSTOM_ACTION = "ZalrevelCustomAction.customaction";

		/// <summary>
		/// Computed in each LoadFile. EnableRightButtonGroup uses it to decide whether restore can
		/// be enabled.
		/// </summary>
		private bool patientDefaultActionExist;

		private CommonActionModel model;

		// Drag and drop state
		private Point screenOffset;
		/// <summary>
		/// Row of srcList under the press, or ListBox.NoMatches (-1). dstList_DragDrop reads it
		/// again to tell whether the dropped source item is a group.
		/// </summary>
		private int indexOfItemUnderMouseToCopy;
		/// <summary>
		/// Row of dstList under the press. Move drops and fromList_DragDrop use it to find the
		/// dragged row.
		/// </summary>
		private int indexOfItemUnderMouseToMove;
		/// <summary>
		/// Refreshed on every toList_DragOver. It is -1 when the cursor is not over a row, for
		/// example below the last item.
		/// </summary>
		private int indexOfItemUnderMouseToDrop;
		/// <summary>
		/// A DragSize rectangle centred on the press point. Rectangle.Empty means no drag is
		/// pending. Both lists share it, so only the most recent press counts.
		/// </summary>
		private Rectangle dragBoxFromMouseDown;

		// Pending drop waiting for a route to be chosen in the route menu
		private CommonActionModel.CommonActionItem itemForSelectRoute;
		/// <summary>
		/// Saved together with itemForSelectRoute when a drop has to wait for a route choice. A
		/// null value makes SelectRouteMenu_ItemClicked append at the end of the list.
		/// </summary>
		private CommonActionModel.CommonActionItem itemUnderMouseToDropForSelectRoute;

		/// <summary>
		/// The file is only stored here; loading waits for the Load event. This matters because
		/// RunApp calls GetOfflinePath, which needs fileLocationManager, and that is created last
		/// in this constructor.
		/// </summary>
		public CommonActionForm( String file )
		{
			model = new CommonActionModel();
			// Subscribed before any file is loaded, so the first dirty change already updates the
			// save controls.
			model.DirtyChanged += new CommonActionModel.DirtyHandler( model_DirtyChanged );

			InitializeComponent();
			actionFile = file;
			DrugList.ContainsDrug( "" );

			//Trap key press for help
			KeyDown += new KeyEventHandler( KeyDownHandler );

			// Required in order for key press to be sent to other form
			KeyPreview = true;

			//New system for file system locations
			fileLocationManager = new FileLocationManager( true, Environment.GetFolderPath( Environment.SpecialFolder.CommonApplicationData ) + "\\Zalrevel Medical\\SimSW\\", SapsCommonResources.Translator.Locale );
		}

		/// <summary>
		/// Reacts to F1 from any control because the constructor sets KeyPreview. Setting Handled
		/// stops the focused control from also processing the key.
		/// </summary>
		void KeyDownHandler( object sender, KeyEventArgs e )
		{
			if ( e.KeyCode == Keys.F1 )
			{
				ShowHelp();
				e.Handled = true;
			}
		}

		/// <summary>
		/// All start-up loading runs from here, once the form and its controls exist.
		/// </summary>
		private void EditCommonActionList_Load( object sender, EventArgs e )
		{
			RunApp();
		}

		/// <summary>
		/// Sets path first, so the open dialog starts in the right folder. A file given as an
		/// argument wins over the dialog, and an empty result (a cancelled dialog) ends the
		/// application without showing an editor.
		/// </summary>
		private void RunApp()
		{
			path = GetOfflinePath( true );

			if ( actionFile != "" )
			{
				userFile = ExtractFileNameFromArgs( actionFile );
			}
			else
			{
				userFile = OpenFileDialogForSelect( path );
			}
			if ( userFile != "" )
			{
				LoadFile( userFile, true );
			}
			else
			{
				Application.Exit();
			}
		}

		/// <summary>
		/// Mirrors the model's dirty flag onto both save controls. restoreBtn_Click also calls it
		/// directly with true so that a restored list can be saved.
		/// </summary>
		private void model_DirtyChanged( bool dirtyModel )
		{
			saveBtn.Enabled = dirtyModel;
			saveToolStripMenuItem.Enabled = dirtyModel;

		}

		/// <summary>
		/// Clears both type combos, points the watcher at the file, resolves the related paths,
		/// loads the model, then rebuilds the combos and lists. The watcher stays off until the end
		/// so that loading cannot trigger fileWatcher_Changed. With setCurrentFile false (used by
		/// restore) the model content changes but saving still targets the earlier userFile.
		/// </summary>
		private void LoadFile( string userFile, bool setCurrentFile )
		{
			srcListType.Items.Clear();
			dstListType.Items.Clear();

			// The trailing separator is needed because fileWatcher_Changed joins Path and Filter
			// with plain concatenation.
			fileWatcher.Path = Path.GetDirectoryName( userFile ) + Path.DirectorySeparatorChar;
			fileWatcher.Filter = Path.GetFileName( userFile );
			fileWatcher.EnableRaisingEvents = false;
			readOnlyPath = GetOfflinePath( false );
			patientName = ExtractPatientNameFromFileName( userFile );
			// Example: for an edited file "...\case1.txt" this becomes readOnlyPath +
			// "\case1.txt".
			this.patientDefaultAction = readOnlyPath + Path.DirectorySeparatorChar + fileWatcher.Filter;
			patientDefaultActionExist = File.Exists( patientDefaultAction ) ? true : false;
			this.Text = Translator.resTranslate("EditEventList") + " : " + patientName;
			// Preferred location of the default action list. The check below falls back when it is
			// absent.
			string defaultFile = readOnlyPath + Path.DirectorySeparatorChar + AVAILABLE_ACTION_LIST_DEFAULT;

			// User might be on non-english version of the OS, find another path for the file
			if( !File.Exists( defaultFile ) )
			{
				// Fallback location under the 32-bit Program Files folder, built with
				// Path.Combine.
				defaultFile = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ProgramFilesX86 ), "Zalrevel Medical", "Instructor Application", "Resources", "Profiles", "patients", AVAILABLE_ACTION_LIST_DEFAULT );
			}
			
			this.customFile = path + Path.DirectorySeparatorChar + CUSTOM_ACTION;
			// Reads the default, user and custom files into the model. A true return means invalid
			// entries were found, which is reported only after the form has been rebuilt.
			bool containsInvalid = model.LoadFiles( defaultFile, userFile, customFile );

			// The combos were cleared above, so setting their SelectedIndex here raises
			// SelectedIndexChanged and the handlers load lists too. The explicit calls that follow
			// still force the ABC list and the standard event list.
			LoadDstListType();
			LoadSrcListType();
			LoadDstList( CommonActionModel.DstListType.ABC );
			LoadSrcList( CommonActionModel.SrcListType.ZalrevelActions );
			// Runs after the lists are filled, so the remove button reflects the current dstList
			// selection.
			DisableButtonsOnLoad();
			if ( setCurrentFile )
			{
				this.userFile = userFile;
			}
			// Re-armed only after the model is loaded, so changes made from now on are reported.
			fileWatcher.EnableRaisingEvents = true;
			if( containsInvalid )
			{
				MessageBox.Show( string.Format( Translator.resTranslate( "SomeEventsInvalid0" ), Translator.resNoTranslate( "InvalidTag" ) ),
					Translator.resTranslate( "FoundInvalidTag" ),
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning );
			}
		}

		/// <summary>
		/// Resets the add, restore and move buttons. The remove button follows the dstList
		/// selection instead of being forced off.
		/// </summary>
		private void DisableButtonsOnLoad()
		{
			addBtn.Enabled = false;
			UpdateRemoveBtnStatus();
			restoreBtn.Enabled = false;
			moveUpBtn.Enabled = false;
			moveDownBtn.Enabled = false;
		}

		/// <summary>
		/// Cuts the text between the last separator and the last dot. Example: "C:\a\b\case1.txt"
		/// has its separator at 6 and its dot at 12, so Substring(7, 5) gives "case1". Without a
		/// dot the whole tail is kept. Without a separator the start index becomes 0.
		/// </summary>
		private string ExtractPatientNameFromFileName( string fileName )
		{
			int lastIndexOfSlash = fileName.LastIndexOf( Path.DirectorySeparatorChar );
			int lastIndexOfDot = fileName.LastIndexOf( "." );
			string fileCroppedName = "";
			if ( lastIndexOfDot >= 0 )
			{
				fileCroppedName = fileName.Substring( lastIndexOfSlash + 1, lastIndexOfDot - lastIndexOfSlash - 1 );
			}
			else
			{
				fileCroppedName = fileName.Substring( lastIndexOfSlash + 1 );
			}
			return fileCroppedName;
		}

		/// <summary>
		/// Example: "file=C:\x.txt" gives "C:\x.txt". Any other non-empty argument is returned
		/// unchanged and an empty one gives "", which RunApp treats as no file.
		/// </summary>
		private string ExtractFileNameFromArgs( string args )
		{
			if ( args.StartsWith( "file=" ) )
			{
				return args.Substring( 5, args.Length - 5 );
			}
			else if( args.Length > 0 )
			{
				return args;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// A cancelled dialog returns "", which both callers treat as no file chosen. Any other
		/// result returns the chosen FileName.
		/// </summary>
		private string OpenFileDialogForSelect( string dir )
		{
			OpenFileDialog fileDialog = new OpenFileDialog();
			fileDialog.Filter = Translator.resTranslate("LearnerEventFilesFilter");
			fileDialog.Title = Translator.resTranslate("LearnerEventFiles");
			fileDialog.InitialDirectory = dir;

			DialogResult result = fileDialog.ShowDialog();
			if ( result == DialogResult.Cancel )
			{
				return "";
			}
			else
			{
				return fileDialog.FileName;
			}
		}

		/// <summary>
		/// Walks up from the startup folder one level at a time and returns the first parent that
		/// contains the editor's source folder. It returns "" once no separator is left. Example:
		/// from X\repo\bin\Debug it checks X\repo\bin, then X\repo, and so on.
		/// </summary>
		private string getDevelopmentBuildPath()
		{
			var path = Application.StartupPath;
			while (path.LastIndexOf(Path.DirectorySeparatorChar) != -1)
			{
				path = path.Substring(0, path.LastIndexOf(Path.DirectorySeparatorChar));
				if (Directory.Exists(path + Path.DirectorySeparatorChar + "lleap-common-action-editor"))
				{
					return path;
				}
			}
			return "";
		}

		/// <summary>
		/// With checkMyDocuments set, the configuration folder from FileLocationManager is used if
		/// it exists. Otherwise the folder is derived from the executable. Both derived branches
		/// end in "patients". Example: an executable folder D:\Inst\Tools\Editor loses two levels,
		/// then "ri" and "patients" are added, giving D:\Inst\ri\patients.
		/// </summary>
		private string GetOfflinePath( bool checkMyDocuments )
		{
			string ret;

			//First check My Documents if we are creating a file
			if ( checkMyDocuments )
			{
				ret = fileLocationManager.GetPathWithoutCategory( FileLocationEnum.CONFIGURATION_FILE, true, true );
				if( Directory.Exists( ret ) )
				{
					return ret;
				}
			}

			//If not then use the old path method
			ret = "";
			String ret2 = Path.GetDirectoryName( Application.ExecutablePath );
			// A Debug or Release folder name marks a development build, so the path is resolved
			// inside the source tree instead.
			if ( ret2.EndsWith( Path.DirectorySeparatorChar + "Debug" ) || ret2.EndsWith( Path.DirectorySeparatorChar + "Release" ) )
			{
				ret = getDevelopmentBuildPath() + Path.DirectorySeparatorChar + "lleap-simplay\\SimPlayClientBuild" + Path.DirectorySeparatorChar + "ri";
			}
			else
			{
				int index = ret2.LastIndexOf( Path.DirectorySeparatorChar );
				ret = ret2.Substring( 0, index );
				index = ret.LastIndexOf( Path.DirectorySeparatorChar );
				ret = ret.Substring( 0, index );
				ret = ret + Path.DirectorySeparatorChar + "ri";
			}
			ret = ret + Path.DirectorySeparatorChar + "patients";
			return ret;
		}

		/// <summary>
		/// Adds the selected source row through AddAction with no route. For drugs that means the
		/// route combo's selection is used.
		/// </summary>
		private void AddActionWhenClick()
		{
			if ( srcList.SelectedItem != null )
			{
				CommonActionModel.CommonActionItem selectedItem = srcList.SelectedItem as CommonActionModel.CommonActionItem;
				AddAction( selectedItem, null );

				// Clear the src list to avoid double clicking on the same event
				srcList.ClearSelected();
			}
		}

		/// <summary>
		/// Builds the entry's key and title, rejects duplicates, and then picks one of four
		/// placements. With a selected dstList row an action goes right after it, or a group splits
		/// the category holding that row. With no selection an action is appended, or the group is
		/// found or created and its default actions are appended.
		/// </summary>
		private void AddAction( CommonActionModel.CommonActionItem selectedItem, CommonActionModel.CommonActionItem drugRoute )
		{
			string newItemToAdd = selectedItem.Key;
			string newItemTitle = selectedItem.Title;

			// an extra task with drug type and its route
			if ( srcListType.SelectedIndex == 2 )
			{
				if ( drugRoute != null )
				{
					newItemToAdd += ", " + drugRoute.Key;
					newItemTitle += ", " + drugRoute.Title;
				}
				else if ( selectRouteCombo.SelectedItem != null )
				{
					CommonActionModel.CommonActionItem item = selectRouteCombo.SelectedItem as CommonActionModel.CommonActionItem;
					newItemToAdd += ", " + item.Key;
					newItemTitle += ", " + item.Title;
				}
				else
				{
					return;
				}
			}
			// A second duplicate test. An existing entry with the same non-empty document
			// parameter name counts as the same event, even when its key differs.
			String selectedItemDocParamName = model.getDocParamNameFromDefaultAction( newItemToAdd );
			foreach ( CommonActionModel.CommonActionItem item in dstList.Items )
			{
				string existingItem = item.Key.ToString();
				// Compared without case, so "Abc" and "ABC" count as duplicates.
				if ( newItemToAdd.ToLower() == existingItem.ToLower() )
				{
					if ( item.IsGroup )
					{
						MessageBox.Show( Translator.resTranslate( "GroupExists" ),
							Translator.resTranslate( "AlreadyExists" ),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information );
					}
					else
					{
						MessageBox.Show( string.Format( Translator.resTranslate("TheEventExistInList0"), newItemToAdd ),
							Translator.resTranslate( "AlreadyExists" ),
							MessageBoxButtons.OK,
							MessageBoxIcon.Stop );
					}
					// This event is already added so return
					return;
				}
				else if ( selectedItemDocParamName != "" && selectedItemDocParamName == model.getDocParamNameFromUserAction( existingItem ) )
				{
					MessageBox.Show( string.Format( Translator.resTranslate("TheEventExistInListOtherName01"), newItemToAdd, existingItem ), 
						Translator.resTranslate( "AlreadyExists" ), 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Stop );
					return;
				}
			}
			// Placement next to a selected row. The new entry goes immediately after the
			// selection.
			if ( dstList.SelectedItem != null && dstList.SelectedIndex + 1 <= dstList.Items.Count )
			{
				if ( !selectedItem.IsGroup )
				{
					// The listbox row is inserted first and then selected, so InsertUserAction
					// receives the exact position. The reload afterwards replaces the
					// hand-inserted row with the model's view.
					dstList.Items.Insert( dstList.SelectedIndex + 1, new CommonActionModel.CommonActionItem( newItemToAdd, newItemTitle ) );
					dstList.SelectedIndex = dstList.SelectedIndex + 1;
					model.InsertUserAction( SelectedDstListIndex, dstList.SelectedIndex, dstList.SelectedItem as CommonActionModel.CommonActionItem );
					model.AddActionToOtherList( SelectedDstListType, dstList.SelectedItem as CommonActionModel.CommonActionItem );
					ReloadDstList();
				}
				else
				{
					// A group added at a selected row splits that row's category. Example:
					// category A holds a1, a2, a3 and a1 is selected. Adding group G with default
					// g1 leaves A with a1, and G receives a2, a3 and g1.
					CommonActionModel.CommonActionItem addGroup = selectedItem;
					int groupDefaultIndex = model.FindGroupIndex( CommonActionModel.DstListType.Default, addGroup );

					// Save the selected item key; will also serve as proper indicator for the add button and remove group & action functionality
					CommonActionModel.CommonActionItem selectedItemKey = dstList.SelectedItem as CommonActionModel.CommonActionItem;
					// Captured before CopyAllBelowSelectedFromActionList, because that call moves
					// the dstList selection forward.
					int selected = dstList.SelectedIndex;
					// This int is used to determine the correct add position of the new Category in the actions lists
					int index = FindIndexToAddCategory( model.CurrentActions[(int)SelectedDstListType] );
					// End the standard action Category at the selected position, only in the actions list (stored somewhere in different format)
					model.CurrentGroups[(int)SelectedDstListType].Insert( index + 1, addGroup );
					// Copy all actions above(rest are then cut away) the selected item in the default actions list; will be used later as the standard action Category
					List<CommonActionModel.CommonActionItem> restCategory = CopyAllAboveSelectedFromActionList( model.CurrentActions[(int)SelectedDstListType][index], selectedItemKey );
					// Will take whatever is cut away above and add it at the end of next Category, if it exist
					List<CommonActionModel.CommonActionItem> remainingGroupList = CopyAllBelowSelectedFromActionList( selected );
					// The group's default actions, filtered against what the list already holds.
					// They go after the rows taken over from the split category.
					List<CommonActionModel.CommonActionItem> addedActions = GetActionsWhenAddingGroup( SelectedDstListType, groupDefaultIndex );
					// When we have added the new Category (empty at this time) we then add the rest of the next Category, which will be empty if we added at the end
					remainingGroupList = CommonActionUtils.ConcatenateList( remainingGroupList, addedActions );
					// The original category is replaced by its part up to the selected row, and
					// the remainder becomes the new group's action list at index + 1.
					model.CurrentActions[(int)SelectedDstListType].RemoveAt( index );
					model.CurrentActions[(int)SelectedDstListType].Insert( index, restCategory );
					model.CurrentActions[(int)SelectedDstListType].Insert( index + 1, remainingGroupList );
					model.AddActionsToOtherList( SelectedDstListType, addedActions );
					ReloadDstList();
				}
			}
			else if ( !selectedItem.IsGroup )
			{
				// No selection: the action is added to the model and mirrored to the paired list,
				// and the reload shows it.
				model.AddAction( SelectedDstListType, new CommonActionModel.CommonActionItem( newItemToAdd, newItemTitle ) );
				model.AddActionToOtherList( SelectedDstListType, new CommonActionModel.CommonActionItem( newItemToAdd, newItemTitle ) );
				ReloadDstList();
				dstList.SelectedIndex = dstList.Items.IndexOf( newItemToAdd );
			}
			else
			{
				// GetOrAddGroup returns the group's category index in the current list, creating
				// it if needed. The group's default actions then extend that category.
				CommonActionModel.CommonActionItem group = selectedItem;
				int groupIndex = model.GetOrAddGroup( SelectedDstListType, group );
				int groupDefaultIndex = model.FindGroupIndex( CommonActionModel.DstListType.Default, group );
				List<CommonActionModel.CommonActionItem> addedActions = GetActionsWhenAddingGroup( SelectedDstListType, groupDefaultIndex );
				model.CurrentActions[(int)SelectedDstListType][groupIndex].AddRange( addedActions );
				model.AddActionsToOtherList( SelectedDstListType, addedActions );
				ReloadDstList();
				// Checked before selecting, because the filtered default list can be empty.
				if( addedActions.Count > 0  && dstList.Items.Contains( addedActions[0] ) )
				{
					dstList.SelectedItem = addedActions[0];//Highlight first new added item in list
				}
			}

			// Disable buttons
			addBtn.Enabled = false;
			removeCustomActionButton.Enabled = false;
			UpdateRemoveBtnStatus();
			EnableRightButtonGroup();
		}

		/// <summary>
		/// Takes the group's entries from the first default list and drops those already present in
		/// the target list. Example: 4 defaults with 1 already present returns 3 and shows the
		/// notice once.
		/// </summary>
		private List<CommonActionModel.CommonActionItem> GetActionsWhenAddingGroup( CommonActionModel.DstListType dstListType, int groupIndex )
		{
			List<CommonActionModel.CommonActionItem> actionsToAdd = CommonActionUtils.DuplicateList( model.DefaultActions[0][groupIndex] );
			List<CommonActionModel.CommonActionItem> filteredActions = model.FilterOutExistingActions( dstListType, actionsToAdd );
			if( filteredActions.Count != actionsToAdd.Count )
			{
				MessageBox.Show( Translator.resTranslate( "NotAddedAlreadyExist" ) );
			}
			return filteredActions;
		}

		/// <summary>
		/// Collects the dstList rows after the current selection up to the next group header or the
		/// end. It moves the selection as it goes, so the caller's selection ends on that header or
		/// on the last row. Example: rows [A, a1*, a2, B] return [a2] and leave B selected.
		/// </summary>
		private List<CommonActionModel.CommonActionItem> CopyAllBelowSelectedFromActionList( int selected )
		{
			List<CommonActionModel.CommonActionItem> restCategory = new List<CommonActionModel.CommonActionItem>();

			while( dstList.SelectedIndex + 1 < dstList.Items.Count )
			{
				// Increments selected
				dstList.SelectedIndex = dstList.SelectedIndex + 1;

				if( (dstList.SelectedItem as CommonActionModel.CommonActionItem).IsGroup )
				{
					break;
				}
				else
				{
					restCategory.Add( dstList.SelectedItem as CommonActionModel.CommonActionItem );
				}
			}

			return restCategory;
		}

		/// <summary>
		/// Returns the items from the start of the list through the first item whose key equals
		/// searchStr's key, inclusive. If no key matches, the whole list is returned.
		/// </summary>
		private List<CommonActionModel.CommonActionItem> CopyAllAboveSelectedFromActionList( List<CommonActionModel.CommonActionItem> selectedList,
																  CommonActionModel.CommonActionItem searchStr )
		{
			List<CommonActionModel.CommonActionItem> firstCategory = new List<CommonActionModel.CommonActionItem>();
			foreach ( CommonActionModel.CommonActionItem item in selectedList )
			{
				if( item.Key !=  (searchStr.Key) )
				{
					firstCategory.Add( item );
				}
				else
				{
					firstCategory.Add( item );
					return firstCategory;
				}
			}

			return firstCategory;
		}

		private void addBtn_Click( object sender, EventArgs e )
		{
			AddActionWhenClick();
		}

		// Is used to those cases where we shall remove a group and still keep the group content
		// Removes only a category place holder
		private void RemoveGroupOnly()
		{
			// The model call with true removes only the header and keeps its actions. The actions
			// it reports as removed are then taken out of the paired list as well.
			CommonActionModel.CommonActionItem selected = dstList.SelectedItem as CommonActionModel.CommonActionItem;
			int selectedIndex = dstList.SelectedIndex;

			List<CommonActionModel.CommonActionItem> removedActions;
			model.CurrentRemoveGroup( selected, this.SelectedDstListType, true, out removedActions );
			model.RemoveActionsFromOtherList( this.SelectedDstListType, removedActions );

			this.ReloadDstList();
			// Keeps the selection at the same row after the reload, stepping back one row if that
			// row no longer exists. Example: 5 rows with row 4 selected become 4 rows, so 4 equals
			// Count and the selection moves to 3.
			if( ( selectedIndex == dstList.Items.Count )
				&& ( selectedIndex - 1 > -1 ) )
			{
				selectedIndex--;
			}
			if( dstList.Items.Count != 0 )
			{
				dstList.SelectedIndex = selectedIndex;
			}
		}

		/// <summary>
		/// Casts the combo index to the enum, so the combo items must stay in the enum's order. The
		/// value is -1 when nothing is selected.
		/// </summary>
		private CommonActionModel.DstListType SelectedDstListType
		{
			get
			{
				return (CommonActionModel.DstListType)SelectedDstListIndex;
			}
		}

		/// <summary>
		/// Also used as the index into model.CurrentActions, model.CurrentGroups and
		/// ListTypeRestoreButtonText.
		/// </summary>
		private int SelectedDstListIndex
		{
			get
			{
				return dstListType.SelectedIndex;
			}
			set
			{
				dstListType.SelectedIndex = value;
			}
		}

		private void removeBtn_Click( object sender, EventArgs e )
		{
			RemoveAction( dstList.SelectedIndex, true );
		}

		/// <summary>
		/// selectedIndex may be -1, in which case only the button state is refreshed. fromOtherList
		/// is false for move drops, so the paired list keeps the action that is about to be
		/// reinserted.
		/// </summary>
		private void RemoveAction( int selectedIndex, bool fromOtherList )
		{
			// Dictates whether the group shall be removed together with all actions belonging to it
			bool removeWithContent = false;

			CommonActionModel.CommonActionItem selected;
			if ( selectedIndex != -1 )
			{
				selected = dstList.Items[selectedIndex] as CommonActionModel.CommonActionItem;
			}
			else
			{
				selected = null;
			}
			if ( selected != null )
			{
				if ( selected.IsGroup )
				{
                    //if not last element and group has content, open dialog box

                    if (selectedIndex != (dstList.Items.Count - 1))
                    {
                        if (!(dstList.Items[selectedIndex + 1] as CommonActionModel.CommonActionItem).IsGroup)
                        {
                            RemoveDialog removeDialog = new RemoveDialog();
                            removeDialog.ShowDialog();
                            if (removeDialog.DialogResult == DialogResult.OK)
                            {
                                removeWithContent = removeDialog.GetSelectedOptionOne();
                            }
                            else
                            {
                                // Cancelling the dialog leaves both the list and the model
                                // unchanged.
                                return;
                            }
                        }
                    }
					
					// Is used when you totally wish to remove a group and all actions belonging to it
					if( removeWithContent )
					{
						RemoveGroupAndContent();
					}
					// Shall only remove the category place holder
					else
					{
						RemoveGroupOnly();
					}

				}
				else
				{
					// A plain action is removed from the current list and, on request, from the
					// paired list. The reload then redraws dstList.
					CommonActionModel.CommonActionItem action = selected;
					model.RemoveAction( this.SelectedDstListType, action );
					if ( fromOtherList )
					{
						model.RemoveActionFromOtherList( this.SelectedDstListType, action );
					}
					ReloadDstList();
				}
			}
			UpdateRemoveBtnStatus();
		}

		private void UpdateRemoveBtnStatus()
		{
			removeBtn.Enabled = ( dstList.SelectedItem != null );
		}

		/// <summary>
		/// Removes the header and its rows from dstList first. The model call with false then drops
		/// the actions too, and the paired list loses the same actions. Nothing reloads dstList
		/// here.
		/// </summary>
		private void RemoveGroupAndContent()
		{
			CommonActionModel.CommonActionItem selected = dstList.SelectedItem as CommonActionModel.CommonActionItem;
			DeleteGroupToMove( dstList.SelectedIndex );
			List<CommonActionModel.CommonActionItem> removedActions;
			model.CurrentRemoveGroup( selected, this.SelectedDstListType, false, out removedActions );
			model.RemoveActionsFromOtherList( this.SelectedDstListType, removedActions );
		}

		/// <summary>
		/// Starts from an item with an empty key, which the caller treats as nothing chosen. That
		/// value is kept when the dialog is not confirmed.
		/// </summary>
		private CommonActionModel.CommonActionItem ShowNewGroupDialog()
		{
			CommonActionModel.CommonActionItem group = new CommonActionModel.CommonActionItem( "" );
			NewGroupDialog newGroupDialog = new NewGroupDialog();

			//Create an available groups list based on whats in the ABC and 123 lists
			List<CommonActionModel.CommonActionItem> availGroups = CommonActionUtils.GenerateAvailableGroups();

			//Copy into clean list
			List<CommonActionModel.CommonActionItem> tempAvailGroups = new List<CommonActionModel.CommonActionItem>();
			// The dialog receives a separate list object, so it cannot change the list that
			// GenerateAvailableGroups returned.
			foreach( CommonActionModel.CommonActionItem item in availGroups )
			{
				tempAvailGroups.Add( item );
			}

			//Add the items to the listBox
			newGroupDialog.AddItemToListBox( tempAvailGroups );
			newGroupDialog.ShowDialog();
			if ( newGroupDialog.DialogResult == DialogResult.OK )
			{
				group = newGroupDialog.GetSelectedGroup();
			}
			return group;
		}
		/// <summary>
		/// Each category takes its action count plus one header row in dstList. The first category
		/// whose running total reaches the selected index is returned. Example: categories of 2 and
		/// 3 actions give totals 3 and 7. Selected row 5 returns 1, selected row 3 returns 0, and
		/// any row past the last total returns 0.
		/// </summary>
		private int FindIndexToAddCategory( List<List<CommonActionModel.CommonActionItem>> selectedList )
		{
			int totalSum = 0;
			for ( int i = 0; i < selectedList.Count; i++ )
			{
				totalSum += ( selectedList[i].Count + 1 );
				if ( totalSum > dstList.SelectedIndex || totalSum == dstList.SelectedIndex )
				{
					return i;
				}
			}
			return 0;
		}

		/// <summary>
		/// With a selected row the header is inserted above that row and the category holding it is
		/// split there. Without a selection, or with an empty list, the group is appended with an
		/// empty action list. Dirty is set by hand because dstList is edited directly and is not
		/// reloaded.
		/// </summary>
		private void newGroupBtn_Click( object sender, EventArgs e )
		{
			CommonActionModel.CommonActionItem addGroup = ShowNewGroupDialog();
			if ( addGroup.Key != "" )
			{
				if ( dstList.Items.Count > 0 && dstList.SelectedIndex != -1 )
				{
					if ( !model.CheckIfCategoryExist( this.SelectedDstListIndex, addGroup ) )
					{
						// Moves the selection down by one so it stays on the same event after the
						// header is inserted above it.
						int selectedEventIndex = dstList.SelectedIndex;
						dstList.Items.Insert( dstList.SelectedIndex, addGroup );
						dstList.SelectedIndex = selectedEventIndex + 1;
						int index = FindIndexToAddCategory( model.CurrentActions[SelectedDstListIndex] );
						model.CurrentGroups[SelectedDstListIndex].Insert( index + 1, addGroup );

						// Will not enter this loop if selected index is 0 or greater than number of elements - 1, will instead add at end
						if ( dstList.SelectedIndex > 0 && dstList.SelectedIndex < dstList.Items.Count )
						{
							// The original category keeps the part above the selected event, and
							// the trimmed copy becomes the new group's actions at index + 1.
							List<CommonActionModel.CommonActionItem> copy = CommonActionUtils.DuplicateList( model.CurrentActions[SelectedDstListIndex][index] );
							CommonActionModel.CommonActionItem selectedItem = dstList.SelectedItem as CommonActionModel.CommonActionItem;
							CommonActionUtils.RemoveAllBelowSelected( model.CurrentActions[SelectedDstListIndex][index], selectedItem );
							copy = CommonActionUtils.RemoveAllAboveSelected( copy, selectedItem );
							model.CurrentActions[SelectedDstListIndex].Insert( index + 1, copy );

							model.Dirty = true;
						}
					}
					else
					{
						MessageBox.Show( Translator.resTranslate("GroupExists"),
							Translator.resTranslate( "AlreadyExists" ),
							MessageBoxButtons.OK,
							MessageBoxIcon.Stop );
					}
				}
				else
				{
					if ( !model.CheckIfCategoryExist( this.SelectedDstListIndex, addGroup ) )
					{
						dstList.Items.Add( addGroup );
						model.CurrentGroups[SelectedDstListIndex].Add( addGroup );
						List<CommonActionModel.CommonActionItem> listWithGroupAndActions = new List<CommonActionModel.CommonActionItem>();
						model.CurrentActions[SelectedDstListIndex].Add( listWithGroupAndActions );

						model.Dirty = true;
					}
					else
					{
						MessageBox.Show( Translator.resTranslate("GroupExists"),
							Translator.resTranslate( "AlreadyExists" ),
							MessageBoxButtons.OK,
							MessageBoxIcon.Stop );
					}
				}
			}
		}

		private void restoreBtn_Click( object sender, EventArgs e )
		{
			// Index 2 is the user list. It is emptied at once, matching the "Clear" text set from
			// ListTypeRestoreButtonText.
			if ( SelectedDstListIndex == 2 )
			{
				model.ClearCurrent( SelectedDstListIndex );
				dstList.Items.Clear();
			}
			else
			{
				if ( MessageBox.Show( Translator.resTranslate("RestoreDefaultEvents"),
					Translator.resTranslate( "Information" ),
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Information ) == DialogResult.OK )
				{
					// Reloads the model from the patient default file but keeps userFile, so a
					// later save overwrites the edited file. The forced dirty state enables saving
					// the restored lists.
					LoadFile( patientDefaultAction, false );
					model_DirtyChanged( true );
				}
			}
		}

		/// <summary>
		/// The button is visible only for the custom source, so srcList holds custom events here. A
		/// new name is rejected if it looks like a group, matches a shown custom event without
		/// case, or exists in the default event list.
		/// </summary>
		private void newCustomActionButton_Click( object sender, EventArgs e )
		{
			CommonActionModel.CommonActionItem addAction = new CommonActionModel.CommonActionItem( "" );
			NewActionDialog newActionDialog = new NewActionDialog();
			newActionDialog.ShowDialog();
			if ( newActionDialog.DialogResult == DialogResult.OK )
			{
				addAction = newActionDialog.GetNewAction();
			}
			if ( addAction.Key != "" )
			{
				if ( addAction.IsGroup )
				{
					// Names that the model sees as groups cannot become events.
					MessageBox.Show( string.Format( Translator.resTranslate("EnteredNameReserved01"), addAction, "----------------------" ),
						Translator.resTranslate( "IllegalName" ),
						MessageBoxButtons.OK,
						MessageBoxIcon.Stop );
				}
				else
				{
					foreach ( CommonActionModel.CommonActionItem item in srcList.Items )
					{
						if ( addAction.Key.ToLower() == item.Key.ToString().ToLower() )
						{
							MessageBox.Show( string.Format( Translator.resTranslate("TheEventExistInCustomList0"), addAction ),
								Translator.resTranslate( "AlreadyExists" ),
								MessageBoxButtons.OK,
								MessageBoxIcon.Information );
							return;
						}
					}
					if ( model.ExistInProbableEventListDefault( addAction ) )
					{
						MessageBox.Show( string.Format( Translator.resTranslate("TheEventExistNotAdded0"), addAction ),
							Translator.resTranslate( "AlreadyOtherList" ),
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning );
						return;
					}
					// The event is added to both the view and the model and is selected, so it can
					// be added to a destination list straight away.
					srcList.Items.Add( addAction );
					srcList.SelectedIndex = srcList.Items.Count - 1;
					model.AddCustomAction( addAction );
					addBtn.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Asks first, with No as the default button. After removal the row above is selected.
		/// Removing the first row leaves nothing selected.
		/// </summary>
		private void removeCustomActionButton_Click( object sender, EventArgs e )
		{
			if ( srcList.SelectedItem != null )
			{
				if ( MessageBox.Show( Translator.resTranslate("RemoveEventForUserContinue"),
						Translator.resTranslate( "RemoveEvent" ),
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button2 ) == DialogResult.Yes )
				{
					int selectedIndex = srcList.SelectedIndex;
					model.RemoveCustomAction( srcList.SelectedItem as CommonActionModel.CommonActionItem );
					srcList.Items.Remove( srcList.SelectedItem );
					if ( selectedIndex > 0 )
					{
						srcList.SelectedIndex = selectedIndex - 1;
					}
				}
			}
		}

		/// <summary>
		/// Removes the header at index and the action rows under it from dstList only. An index out
		/// of range is ignored. Example: [A, a1, a2, B] at 0 becomes [B].
		/// </summary>
		private void DeleteGroupToMove( int index )
		{
			if ( index < 0 || index >= dstList.Items.Count )
			{
				return;
			}
			dstList.Items.RemoveAt( index );
			while ( index < dstList.Items.Count && !( dstList.Items[index] as CommonActionModel.CommonActionItem ).IsGroup )
			{
				dstList.Items.RemoveAt( index );
			}
		}

		/// <summary>
		/// Reads the action rows after a header up to the next header, without changing dstList.
		/// </summary>
		private List<CommonActionModel.CommonActionItem> GetElementsToMove( int index )
		{
			List<CommonActionModel.CommonActionItem> actions = new List<CommonActionModel.CommonActionItem>();
			for ( int i = index + 1; i < dstList.Items.Count && !( dstList.Items[i] as CommonActionModel.CommonActionItem ).IsGroup; ++i )
			{
				actions.Add( dstList.Items[i] as CommonActionModel.CommonActionItem );
			}
			return actions;
		}

		/// <summary>
		/// Index of the nearest header above the selection, or -1 when there is none. Example: [A,
		/// a1, B*] returns 0.
		/// </summary>
		private int GetIndexToMoveUp()
		{
			int index = dstList.SelectedIndex;
			if ( index < 0 )
			{
				return index;
			}
			do
			{
				index--;
			} while ( index >= 0 && !( dstList.Items[index] as CommonActionModel.CommonActionItem ).IsGroup );
			return index;
		}

		/// <summary>
		/// Puts a header and its actions back as one consecutive block starting at index.
		/// moveDownBtn_Click uses it too.
		/// </summary>
		private void InsertForMoveUp( int index, CommonActionModel.CommonActionItem group, List<CommonActionModel.CommonActionItem> actions )
		{
			dstList.Items.Insert( index++, group );
			foreach ( CommonActionModel.CommonActionItem action in actions )
			{
				dstList.Items.Insert( index++, action );
			}
		}

		/// <summary>
		/// A selected group swaps places with the group above it. Example: [A, a1, B, b1] with B
		/// selected: the previous header is at 0, B's block is cut and reinserted at 0, giving [B,
		/// b1, A, a1] with row 0 selected.
		/// </summary>
		private void moveUpBtn_Click( object sender, EventArgs e )
		{
			if ( ( dstList.SelectedItem != null ) )
			{
				if ( ( dstList.SelectedItem as CommonActionModel.CommonActionItem ).IsGroup && dstList.SelectedIndex > 0 )
				{
					CommonActionModel.CommonActionItem item = dstList.SelectedItem as CommonActionModel.CommonActionItem;
					CommonActionModel.CommonActionItem selectedItem = item;
					int index = GetIndexToMoveUp();
					List<CommonActionModel.CommonActionItem> actions = GetElementsToMove( dstList.SelectedIndex );
					DeleteGroupToMove( dstList.SelectedIndex );
					InsertForMoveUp( index, item, actions );
					dstList.SelectedIndex = index;
					model.UpdateActionListForMoveUp( selectedItem, this.SelectedDstListIndex );
				}
				else
				{
					// An action moves up only from row 2 down, so the row at index 0 stays the
					// first header.
					if ( dstList.SelectedIndex > 1 )
					{
						CommonActionModel.CommonActionItem item = dstList.SelectedItem as CommonActionModel.CommonActionItem;
						int index = dstList.SelectedIndex;
						bool wasIn = CommonActionUtils.RemoveFromList( model.CurrentActions[SelectedDstListIndex], dstList.SelectedItem as CommonActionModel.CommonActionItem );
						dstList.Items.RemoveAt( dstList.SelectedIndex );
						dstList.Items.Insert( index - 1, item );
						dstList.SelectedIndex = index - 1;
						model.InsertUserAction( this.SelectedDstListIndex, dstList.SelectedIndex, dstList.SelectedItem as CommonActionModel.CommonActionItem );
						if ( wasIn )
						{
							dstList.Items.RemoveAt( dstList.SelectedIndex + 1 );
						}
					}
				}
			}
		}

		/// <summary>
		/// Index of the next header below index, or Items.Count when there is none. A negative
		/// index is returned unchanged.
		/// </summary>
		private int GetIndexToMoveDown( int index )
		{
			int i = index;
			if ( i < 0 )
			{
				return i;
			}
			do
			{
				i++;
			} while ( i < dstList.Items.Count && !( dstList.Items[i] as CommonActionModel.CommonActionItem ).IsGroup );
			return i;
		}

		/// <summary>
		/// A selected group swaps with the group below it by moving that lower block up to the
		/// selected header's old position. Example: [A*, a1, B, b1] finds B at 2, cuts [B, b1] and
		/// inserts it at 0, giving [B, b1, A, a1]. The last group has no group below it, so nothing
		/// changes.
		/// </summary>
		private void moveDownBtn_Click( object sender, EventArgs e )
		{
			if ( ( dstList.SelectedItem != null ) )
			{
				if ( ( dstList.SelectedItem as CommonActionModel.CommonActionItem ).IsGroup && dstList.SelectedIndex > -1 )
				{
					int oldIndex = dstList.SelectedIndex;
					CommonActionModel.CommonActionItem item = dstList.SelectedItem as CommonActionModel.CommonActionItem;
					//The index is now the index of the destination list type
					int index = GetIndexToMoveDown( oldIndex );
					if ( index < dstList.Items.Count )
					{
						CommonActionModel.CommonActionItem nextGroup = dstList.Items[index] as CommonActionModel.CommonActionItem;
						List<CommonActionModel.CommonActionItem> actions = GetElementsToMove( index );
						DeleteGroupToMove( index );
						InsertForMoveUp( oldIndex, nextGroup, actions );
						model.UpdateActionListForMoveDown( item, this.SelectedDstListIndex );
					}
				}
				else
				{
					// An action moves down only when it is neither the first row nor the last.
					if ( dstList.SelectedIndex > 0 && dstList.SelectedIndex < dstList.Items.Count - 1 )
					{
						CommonActionModel.CommonActionItem item = dstList.SelectedItem as CommonActionModel.CommonActionItem;
						int index = dstList.SelectedIndex;
						bool wasIn = CommonActionUtils.RemoveFromList( model.CurrentActions[SelectedDstListIndex], dstList.SelectedItem as CommonActionModel.CommonActionItem );
						dstList.Items.RemoveAt( dstList.SelectedIndex );
						dstList.Items.Insert( index + 1, item );
						dstList.SelectedIndex = index + 1;
						model.InsertUserAction( this.SelectedDstListIndex, dstList.SelectedIndex, dstList.SelectedItem as CommonActionModel.CommonActionItem );
						if ( wasIn )
						{
							dstList.Items.RemoveAt( dstList.SelectedIndex - 2 );
						}
					}
				}
			}
		}

		/// <summary>
		/// The watcher is off while model.Save writes, so the form's own write does not trigger a
		/// reload. Any exception from saving is shown to the user with its message.
		/// </summary>
		private void saveBtn_Click( object sender, EventArgs e )
		{
			try
			{
				fileWatcher.EnableRaisingEvents = false;
				model.Save( this.userFile, this.customFile );
				fileWatcher.EnableRaisingEvents = true;
				MessageBox.Show( Translator.resTranslate( "SuccessfulSave" ),
					Translator.resTranslate( "Information" ), MessageBoxButtons.OK, MessageBoxIcon.Information );
			}
			catch ( Exception exception )
			{
				MessageBox.Show( string.Format( Translator.resTranslate("SaveFailed0"), exception.Message ),
					Translator.resTranslate( "Failure" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// Casts the combo index to SrcListType, so the source combo order must match the enum. The
		/// source list is then reloaded and the controls under it are swapped for the chosen
		/// source.
		/// </summary>
		private void fromListType_SelectedValueChanged( Object sender, EventArgs e )
		{
			// New selection of a new after value
			addBtn.Enabled = false;
			CommonActionModel.SrcListType srcListChoice = (CommonActionModel.SrcListType)srcListType.SelectedIndex;
			LoadSrcList( srcListChoice );
			if ( srcListChoice == CommonActionModel.SrcListType.CustomActions )
			{
				updateLayout( true, false );
			}
			else if ( srcListChoice == CommonActionModel.SrcListType.ZalrevelActions )
			{
				updateLayout( false, false );
			}
			else if ( srcListChoice == CommonActionModel.SrcListType.Drugs )
			{
				updateLayout( false, true );
				newCustomActionButton.Visible = false;
				removeCustomActionButton.Visible = false;
				selectRouteCombo.Visible = true;
			}
		}

		/// <summary>
		/// selectRoute takes priority over newActBtnEnabled. The custom source shows its buttons
		/// with remove disabled until a custom event is selected.
		/// </summary>
		private void updateLayout( bool newActBtnEnabled, bool selectRoute )
		{
			if ( selectRoute )
			{
				newCustomActionButton.Visible = false;
				removeCustomActionButton.Visible = false;
				selectRouteCombo.Visible = true;
				routeLabel.Visible = true;
			}
			else if ( newActBtnEnabled )
			{
				newCustomActionButton.Visible = true;
				removeCustomActionButton.Visible = true;
				removeCustomActionButton.Enabled = false;
				selectRouteCombo.Visible = false;
				routeLabel.Visible = false;
			}
			else
			{
				newCustomActionButton.Visible = false;
				removeCustomActionButton.Visible = false;
				selectRouteCombo.Visible = false;
				routeLabel.Visible = false;
			}
			UpdateRemoveBtnStatus();
		}

		/// <summary>
		/// Resets the buttons, then turns add back on if a source row is still selected. The
		/// restore text and the list content follow the newly selected destination list.
		/// </summary>
		private void dstListType_SelectedValueChanged( Object sender, EventArgs e )
		{
			// New selection of a new after value
			DisableButtonsOnLoad();
			if ( srcList.SelectedItem != null )
			{
				addBtn.Enabled = true;
			}
			restoreBtn.Text = ListTypeRestoreButtonText[this.SelectedDstListIndex];
			LoadDstList( this.SelectedDstListType );
			UpdateRemoveBtnStatus();
		}

		/// <summary>
		/// The order ABC, 123, user has to match DstListType and ListTypeRestoreButtonText. Setting
		/// index 0 raises the change handler, which loads the ABC list.
		/// </summary>
		public void LoadDstListType()
		{
			dstListType.Items.Clear();
			dstListType.Items.AddRange( new object[]{
				 Translator.resTranslate( "ListABC" ),
				 Translator.resTranslate( "List123" ),
				 Translator.resTranslate( "ListUser" )} );
			SelectedDstListIndex = 0;
		}

		/// <summary>
		/// Refills dstList from the model. An empty list enables newGroupBtn so a first group can
		/// be created. The old selection comes back only if it is before the last row: with 5 rows,
		/// index 3 is restored but index 4 is not.
		/// </summary>
		public void LoadDstList( CommonActionModel.DstListType listType )
		{
			
			int selected = dstList.SelectedIndex;
			List<CommonActionModel.CommonActionItem> modelUpdate = model.GetDstList( listType );
			dstList.Items.Clear();
			if( modelUpdate.Count != 0 )
			{
				dstList.Items.AddRange( modelUpdate.ToArray() );
			}
			else
			{
				newGroupBtn.Enabled = true;
			}
			if ( ( selected != -1 ) && ( selected < dstList.Items.Count - 1 ) )
			{
				dstList.SelectedIndex = selected;
			}
		}

		public void ReloadDstList()
		{
			LoadDstList( this.SelectedDstListType );
		}

		/// <summary>
		/// Selects the standard event list (index 1) by default, and the change handler then fills
		/// srcList.
		/// </summary>
		public void LoadSrcListType()
		{
			string[] srcListTypeOptions = new string[]{ Translator.resTranslate( "CustomEvents" ), Translator.resTranslate( "ZalrevelEventList" ), Translator.resTranslate( "ZalrevelDrugList" )};
			srcListType.Items.Clear();
			srcListType.Items.AddRange( srcListTypeOptions );
			srcListType.SelectedIndex = 1;
		}

		public void LoadSrcList( CommonActionModel.SrcListType listType )
		{
			srcList.Items.Clear();
			srcList.Items.AddRange( model.GetSrcList( listType ).ToArray() );
		}

		/// <summary>
		/// Restore is enabled only when the patient default file was found at load time.
		/// </summary>
		private void EnableRightButtonGroup()
		{
			UpdateRemoveBtnStatus();
			newGroupBtn.Enabled = true;
			// Restore is only possible when a patient default list exists
			restoreBtn.Enabled = patientDefaultActionExist;
			moveUpBtn.Enabled = true;
			moveDownBtn.Enabled = true;
		}

		/// <summary>
		/// Selecting a destination row clears the source selection, so add and remove-custom never
		/// act on both lists at once. Clearing fires srcList's handler with no item, which only
		/// resets its tooltip and the remove button.
		/// </summary>
		private void dstList_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( ( dstList.SelectedItem != null ) )
			{
				EnableRightButtonGroup();

				addBtn.Enabled = false;
				removeCustomActionButton.Enabled = false;
				srcList.ClearSelected();
				toolTip1.SetToolTip( dstList, dstList.SelectedItem.ToString() );
			}
			else
			{
				toolTip1.SetToolTip( dstList, "" );
			}
		}

		/// <summary>
		/// A source selection resets the destination buttons, enables add, and for drugs fills the
		/// route combo. Any exception from the drug lookup is swallowed, so the combo may still
		/// hold earlier routes. Clearing the dstList selection fires that list's handler with no
		/// item, which only resets its tooltip.
		/// </summary>
		private void srcList_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( srcList.SelectedItem != null )
			{
				//Buttons on load disables adding if no current list
				DisableButtonsOnLoad();

				//Make sure user can add a new group to an empty list
				if ( model.CurrentActions[this.SelectedDstListIndex].Count == 0 )
				{
					newGroupBtn.Enabled = true;
				}

				//Add button enabled since a selected event
				addBtn.Enabled = true;

				// depending on lists
				if ( srcListType.SelectedIndex == 0 )
				{
					removeCustomActionButton.Enabled = true;
				}
				// drug code                
				else if ( srcListType.SelectedIndex == 2 )
				{
					try
					{
						FillRouteCombo( DrugList.GetDrugFromEnum( ( srcList.SelectedItem as CommonActionModel.CommonActionItem ).Key ) );
					}
					catch
					{
						//Something is wrong? Just ignore
					}
				}
				//Clear the selection
				dstList.ClearSelected();
				toolTip1.SetToolTip( srcList, ( srcList.SelectedItem as CommonActionModel.CommonActionItem ).Title );
			}
			else
			{
				toolTip1.SetToolTip( srcList, "" );
			}
			UpdateRemoveBtnStatus();
		}

		/// <summary>
		/// Each admin-type pair becomes a combo item with the pair's Value as key and its Key as
		/// title. The first route is preselected so AddAction has one to use.
		/// </summary>
		private void FillRouteCombo( Drug drug )
		{
			selectRouteCombo.Items.Clear();
			foreach ( KeyValuePair<string, string> pair in drug.AdminTypeList )
			{
				selectRouteCombo.Items.Add( new CommonActionModel.CommonActionItem( pair.Value, pair.Key ) );
			}
		   selectRouteCombo.SelectedIndex = 0;
		}

		/// <summary>
		/// TopMost from the designer lasts only until the first visibility change, after which the
		/// window stops staying above others.
		/// </summary>
		private void EditCommonActionList_VisibleChanged( object sender, EventArgs e )
		{
			TopMost = false;
		}

		/// <summary>
		/// Asks only when there are unsaved edits. A cancelled file dialog leaves the current file
		/// loaded.
		/// </summary>
		private void loadNewActionFileToolStripMenuItem_Click( object sender, EventArgs e )
		{
			if( checkIfUnsavedShouldBeIgnored( Translator.resTranslate( "ContinueLooseChanges" ) ) )
			{
				String file = OpenFileDialogForSelect( path );
				if ( file != "" )
				{
					LoadFile( file, true );
				}
			}
		}

		// Method gets called when an edit is done other than through this application
		private void fileWatcher_Changed( object sender, FileSystemEventArgs e )
		{
			LoadFile( fileWatcher.Path + fileWatcher.Filter, true );
		}

		private void aboutToolStripMenuItem_Click( object sender, EventArgs e )
		{
			SapsCommonResources.AboutView.ShowWindow( StringTranslations.AppName, null, null, null );
		}

		/// <summary>
		/// Reads the viewer's folder from a registry value under HKLM and starts the viewer with
		/// "doc=" plus the topic name.
		/// </summary>
		public static void ShowHelp()
		{
			string helpTopic = "commonLearnerEventsEditorHelp";
			String docViewerDir = Path.Combine( Registry.LocalMachine.OpenSubKey( @"Software\Zalrevel Medical\Zalrevel Documentation Viewer" ).GetValue( "Path" ).ToString(), "DocumentationViewer.exe" );
			String args = "doc=" + helpTopic;
			Process.Start( new ProcessStartInfo() { FileName = docViewerDir, Arguments = args } );
		}

		private void helpToolStripMenuItem1_Click( object sender, EventArgs e )
		{
			ShowHelp();
		}

		/// <summary>
		/// Like GetIndexToMoveDown, but returns -1 when no header follows. Example: in [A, a1, B],
		/// index 0 gives 2 and index 2 gives -1.
		/// </summary>
		private int GetIndexToMoveTo( int index )
		{
			int i = index;
			if ( i < 0 )
			{
				return i;
			}
			do
			{
				i++;
			} while ( i < dstList.Items.Count && !( dstList.Items[i] as CommonActionModel.CommonActionItem ).IsGroup );
			return i >= dstList.Items.Count ? -1 : i;
		}

		/// <summary>
		/// Finds the target row by key, because the moved block was removed first and the old
		/// indices are no longer valid. The block is inserted before the target, or appended when
		/// item is null or not found.
		/// </summary>
		private void InsertGroup( CommonActionModel.CommonActionItem item, CommonActionModel.CommonActionItem group, List<CommonActionModel.CommonActionItem> actions )
		{
			int index = -1;
			bool exists = false;
			if ( item != null )
			{
				foreach ( CommonActionModel.CommonActionItem listItem in dstList.Items )
				{
					index++;
					if ( listItem.Key == item.Key )
					{
						exists = true;
						break;
					}
				}
			}

			if ( item != null && exists )
			{
				dstList.Items.Insert( index++, group );
				foreach ( CommonActionModel.CommonActionItem action in actions )
				{
					dstList.Items.Insert( index++, action );
				}
			}
			else
			{
				dstList.Items.Add( group );
				foreach ( CommonActionModel.CommonActionItem action in actions )
				{
					dstList.Items.Add( action );
				}
			}
		}

		/// <summary>
		/// Records the pressed source row and a drag threshold box around the press point. A press
		/// outside any row cancels a pending drag.
		/// </summary>
		private void fromList_MouseDown( object sender, MouseEventArgs e )
		{
			indexOfItemUnderMouseToCopy = srcList.IndexFromPoint( e.X, e.Y );
			if ( indexOfItemUnderMouseToCopy != ListBox.NoMatches )
			{
				// Remember the point where the mouse was pressed down.
				// A drag and drop operation starts when the mouse has
				// been moved a certain distance with the mouse button down.
				Size dragSize = SystemInformation.DragSize;
				dragBoxFromMouseDown = new Rectangle( new Point( e.X - ( dragSize.Width / 2 ),
											   e.Y - ( dragSize.Height / 2 ) ),
									dragSize );
			}
			else
			{
				// Reset the drag rectangle when outside the valid drag
				// area.
				dragBoxFromMouseDown = Rectangle.Empty;
			}
		}

		/// <summary>
		/// Releasing the button before moving out of the box ends the pending drag.
		/// </summary>
		private void fromList_MouseUp( object sender, MouseEventArgs e )
		{
			dragBoxFromMouseDown = Rectangle.Empty;
		}

		/// <summary>
		/// Starts a copy drag once the cursor leaves the threshold box with the left button held.
		/// The dragged data is the CommonActionItem itself.
		/// </summary>
		private void fromList_MouseMove( object sender, MouseEventArgs e )
		{
			if ( ( e.Button & MouseButtons.Left ) == MouseButtons.Left )
			{
				// If the mouse moves outside the rectangle, start the drag.
				if ( dragBoxFromMouseDown != Rectangle.Empty &&
						 !dragBoxFromMouseDown.Contains( e.X, e.Y ) )
				{
					// QueryContinueDrag later uses this offset to test the cursor against the form
					// bounds.
					screenOffset = SystemInformation.WorkingArea.Location;
					// Start the drag-and-drop operation with the item itself
					srcList.DoDragDrop( srcList.Items[indexOfItemUnderMouseToCopy],
						DragDropEffects.Copy | DragDropEffects.Scroll );
				}
			}
		}

		/// <summary>
		/// srcList accepts drops so that a move drag from dstList can be dropped back onto it. Copy
		/// is preferred when the source allows it.
		/// </summary>
		private void fromList_DragOver( object sender, DragEventArgs e )
		{
			// Check whether the user is dragging us,
			// and which operation is allowed.
			if ( ( e.AllowedEffect & DragDropEffects.Copy ) == DragDropEffects.Copy )
			{
				e.Effect = DragDropEffects.Copy;
			}
			else if ( ( e.AllowedEffect & DragDropEffects.Move ) == DragDropEffects.Move )
			{
				e.Effect = DragDropEffects.Move;
			}
		}

		/// <summary>
		/// Only a move drag, which comes from dstList, reaches this branch. Dropping a destination
		/// row onto the source list removes it from the current list and from the paired list.
		/// </summary>
		private void fromList_DragDrop( object sender, DragEventArgs e )
		{
			if ( e.Effect == DragDropEffects.Move )
			{
				// It has been pasted somewhere else, so delete it.
				RemoveAction( indexOfItemUnderMouseToMove, true );
			}
		}

		/// <summary>
		/// Cancels the drag when the cursor, shifted by the working-area origin, leaves the form's
		/// desktop bounds.
		/// </summary>
		private void fromList_QueryContinueDrag( object sender, QueryContinueDragEventArgs e )
		{
			ListBox lb = sender as ListBox;
			if ( lb != null )
			{
				Form form = lb.FindForm();
				//Cancel drag?
				if ( ( Control.MousePosition.X - screenOffset.X ) < form.DesktopBounds.Left
					|| ( Control.MousePosition.X - screenOffset.X ) > form.DesktopBounds.Right
					|| ( Control.MousePosition.Y - screenOffset.Y ) < form.DesktopBounds.Top
					|| ( Control.MousePosition.Y - screenOffset.Y ) > form.DesktopBounds.Bottom )
				{
					e.Action = DragAction.Cancel;
				}
			}
		}

		/// <summary>
		/// Same press handling as the source list, but it records the destination row used for move
		/// drags.
		/// </summary>
		private void toList_MouseDown( object sender, MouseEventArgs e )
		{
			indexOfItemUnderMouseToMove = dstList.IndexFromPoint( e.X, e.Y );
			if ( indexOfItemUnderMouseToMove != ListBox.NoMatches )
			{
				// Remember the point where the mouse was pressed down.
				// A drag and drop operation starts when the mouse has
				// been moved a certain distance with the mouse button down.
				Size dragSize = SystemInformation.DragSize;
				dragBoxFromMouseDown = new Rectangle( new Point( e.X - ( dragSize.Width / 2 ),
											   e.Y - ( dragSize.Height / 2 ) ),
									dragSize );
			}
			else
			{
				// Reset the drag rectangle when outside the valid drag
				// area.
				dragBoxFromMouseDown = Rectangle.Empty;
			}
		}

		private void toList_MouseUp( object sender, MouseEventArgs e )
		{
			dragBoxFromMouseDown = Rectangle.Empty;
		}

		/// <summary>
		/// The recorded index is checked against the current row count before the move drag starts.
		/// </summary>
		private void toList_MouseMove( object sender, MouseEventArgs e )
		{
			if ( ( e.Button & MouseButtons.Left ) == MouseButtons.Left )
			{
				// If the mouse moves outside the rectangle, start the drag.
				if ( dragBoxFromMouseDown != Rectangle.Empty &&
						 !dragBoxFromMouseDown.Contains( e.X, e.Y ) )
				{

					screenOffset = SystemInformation.WorkingArea.Location;
					// Start the drag-and-drop operation with the item itself

					if ( indexOfItemUnderMouseToMove >= 0 && indexOfItemUnderMouseToMove < dstList.Items.Count )
					{
						dstList.DoDragDrop( dstList.Items[indexOfItemUnderMouseToMove],
							   DragDropEffects.Move | DragDropEffects.Scroll );
					}
				}
			}
		}

		private void toList_QueryContinueDrag( object sender, QueryContinueDragEventArgs e )
		{
			ListBox lb = sender as ListBox;
			if ( lb != null )
			{
				Form form = lb.FindForm();
				//Cancel drag?
				if ( ( Control.MousePosition.X - screenOffset.X ) < form.DesktopBounds.Left
					|| ( Control.MousePosition.X - screenOffset.X ) > form.DesktopBounds.Right
					|| ( Control.MousePosition.Y - screenOffset.Y ) < form.DesktopBounds.Top
					|| ( Control.MousePosition.Y - screenOffset.Y ) > form.DesktopBounds.Bottom )
				{
					e.Action = DragAction.Cancel;
				}
			}
		}

		/// <summary>
		/// Drags from srcList allow Copy and so become copies. Drags from dstList allow Move only.
		/// The row under the cursor is stored for the drop handler.
		/// </summary>
		private void toList_DragOver( object sender, DragEventArgs e )
		{
			// Check whether the user is dragging us,
			// and which operation is allowed.
			if ( ( e.AllowedEffect & DragDropEffects.Copy ) == DragDropEffects.Copy )
			{
				e.Effect = DragDropEffects.Copy;
			}
			else if ( ( e.AllowedEffect & DragDropEffects.Move ) == DragDropEffects.Move )
			{
				e.Effect = DragDropEffects.Move;
			}
			indexOfItemUnderMouseToDrop = dstList.IndexFromPoint( dstList.PointToClient( new Point( e.X, e.Y ) ) );
			Point p = dstList.PointToClient( new Point( e.X, e.Y ) );

			// Within 8 pixels of the top or bottom edge the list scrolls one row for each DragOver
			// event, and stops at either end.
			const int cAND = 8; // allowed near zone
										// check if near top boundary and scroll
			if ( ( p.Y < cAND ) && ( dstList.TopIndex > 0 ) )
			{
				e.Effect |= DragDropEffects.Scroll;
				dstList.TopIndex--;
			}
			else if ( ( dstList.Height - p.Y ) < cAND && ( indexOfItemUnderMouseToDrop < dstList.Items.Count - 1 ) && ( dstList.TopIndex < dstList.Items.Count - 1 ) )
			{
				e.Effect |= DragDropEffects.Scroll;
				dstList.TopIndex++;
			}
		}

		/// <summary>
		/// Copies come from srcList and are placed through AddAction by first setting the dstList
		/// selection. Moves rearrange dstList and then update the model.
		/// </summary>
		private void dstList_DragDrop( object sender, DragEventArgs e )
		{
			if ( e.Data.GetDataPresent( typeof( CommonActionModel.CommonActionItem ) ) )
			{
				CommonActionModel.CommonActionItem item = e.Data.GetData( typeof( CommonActionModel.CommonActionItem ) ) as CommonActionModel.CommonActionItem;
				if ( e.Effect == DragDropEffects.Copy )
				{
					// it is a copy of the node we dropped in the tree node.
					if ( ( srcList.Items[indexOfItemUnderMouseToCopy] as CommonActionModel.CommonActionItem ).IsGroup )
					{
						//find the next category group to the destination and select the one above it - 
						int newSel = GetIndexToMoveTo( indexOfItemUnderMouseToDrop );
						if ( newSel != -1 )
						{
							dstList.SelectedIndex = newSel - 1;
						}
						else
						{
							dstList.SelectedIndex = newSel;
						}

						AddAction( item, null );
					}
					else
					{
						CommonActionModel.CommonActionItem itemUnderMouse = ( indexOfItemUnderMouseToDrop == -1 ) ? null : dstList.Items[indexOfItemUnderMouseToDrop] as CommonActionModel.CommonActionItem;
						CommonActionModel.CommonActionItem drugRoute = null;
						// For drugs a single route is used directly. Several routes open a menu at
						// the drop point, and the add finishes in SelectRouteMenu_ItemClicked.
						// With no routes, AddAction falls back to the route combo.
						if ( srcListType.SelectedIndex == 2 )
						{
							Drug drug = DrugList.GetDrugFromEnum( item.Key );
							if ( drug.AdminTypeList.Keys.Count == 1 )
							{
								System.Collections.IEnumerator adminTypeEnumerator = (System.Collections.IEnumerator)drug.AdminTypeList.Keys.GetEnumerator();
								adminTypeEnumerator.MoveNext();
								drugRoute = new CommonActionModel.CommonActionItem( drug.AdminTypeList[adminTypeEnumerator.Current.ToString()], adminTypeEnumerator.Current.ToString() );
							}
							else if ( drug.AdminTypeList.Keys.Count > 1 )
							{
								SelectRouteMenu.Items.Clear();
								foreach ( KeyValuePair<string, string> pair in drug.AdminTypeList )
								{
									var menuItem = SelectRouteMenu.Items.Add(SapsCommonResources.Translator.drugAdminTypeTranslate(pair.Key));
									menuItem.Tag = new CommonActionModel.CommonActionItem(pair.Value, pair.Key);
								}
								itemForSelectRoute = item;
								itemUnderMouseToDropForSelectRoute = itemUnderMouse;
								SelectRouteMenu.Show( new Point( e.X, e.Y ) );
								//Async call, finish later
								return;
							}
						}
						// The new row goes after the drop target, or after the last row when the
						// drop was below the items. On an empty list the selection stays at -1 and
						// AddAction appends.
						if ( itemUnderMouse != null )
						{
							dstList.SelectedIndex = indexOfItemUnderMouseToDrop;
							AddAction( item , drugRoute );
						}
						else
						{
							dstList.SelectedIndex = dstList.Items.Count - 1;
							AddAction( item, drugRoute );
						}
					}
				}
				else if ( e.Effect == DragDropEffects.Move )
				{
					// A dragged group moves in front of the next header after the drop point, or
					// to the end when none follows. When that header is the dragged one, the block
					// is already in place and nothing changes.
					if ( ( dstList.Items[indexOfItemUnderMouseToMove] as CommonActionModel.CommonActionItem ).IsGroup )
					{
						// it is a move to another group or just up and down the list
						//set the ability to paste if it's over another group
						int index = GetIndexToMoveTo( indexOfItemUnderMouseToDrop );
						if ( index == indexOfItemUnderMouseToMove )
						{
							return;
						}
						CommonActionModel.CommonActionItem itemUnderMouse = ( index == -1 ) ? null : dstList.Items[index] as CommonActionModel.CommonActionItem;

						CommonActionModel.CommonActionItem group = dstList.Items[indexOfItemUnderMouseToMove] as CommonActionModel.CommonActionItem;
						List<CommonActionModel.CommonActionItem> actions = GetElementsToMove( indexOfItemUnderMouseToMove );
						DeleteGroupToMove( indexOfItemUnderMouseToMove );
						InsertGroup( itemUnderMouse, group, actions );
						model.UpdateActionListForMove( group, itemUnderMouse == null ? null : new CommonActionModel.CommonActionItem( itemUnderMouse.Key.Substring( 0, 1 ) ), this.SelectedDstListIndex );
					}
					else
					{
						//find the name of the destination point
						string itemUnderMouse = ( indexOfItemUnderMouseToDrop == -1 ) ? null : dstList.Items[indexOfItemUnderMouseToDrop].ToString();
						RemoveAction( indexOfItemUnderMouseToMove, false );

						//find which item was the destination point in the new list - then add to the next in the list (empty group will always be top)
						if ( itemUnderMouse != null && indexOfItemUnderMouseToDrop < dstList.Items.Count )
						{
							dstList.SelectedIndex = indexOfItemUnderMouseToDrop;
						}
						else
						{
							dstList.SelectedIndex = dstList.Items.Count - 1;
						}
						//add
						dstList.Items.Insert( dstList.SelectedIndex + 1, item );
						dstList.SelectedIndex = dstList.SelectedIndex + 1;
						//save to temp list
						model.InsertUserAction( this.SelectedDstListIndex, dstList.SelectedIndex, dstList.SelectedItem as CommonActionModel.CommonActionItem );
					}
				}
			}
		}

		/// <summary>
		/// Finishes a drop that was waiting for a route choice. The route comes from the clicked
		/// item's Tag. A null saved target puts the selection on the last row, so the entry is
		/// added after it.
		/// </summary>
		private void SelectRouteMenu_ItemClicked( object sender, ToolStripItemClickedEventArgs e )
		{
			// an extra task with drug type and its route
			if ( itemUnderMouseToDropForSelectRoute != null )
			{
				dstList.SelectedItem = itemUnderMouseToDropForSelectRoute;
				AddAction( itemForSelectRoute, e.ClickedItem.Tag as CommonActionModel.CommonActionItem );
			}
			else
			{
				dstList.SelectedIndex = dstList.Items.Count - 1;
				AddAction( itemForSelectRoute, e.ClickedItem.Tag as CommonActionModel.CommonActionItem );
			}
		}

		/// <summary>
		/// The watcher is off while the dialog and the model updates run. KeepAll adds each list's
		/// reported results back to that same list. Otherwise the two result sets are applied to
		/// the other list: with KeepABCList the 123 results are added to the 123 list and the ABC
		/// results are removed from it.
		/// </summary>
		private void synchronizeListsButton_Click( object sender, EventArgs e )
		{
			fileWatcher.EnableRaisingEvents = false;
			SynchronizeDialog synchronizeDialog = new SynchronizeDialog();
			List<ProbEvent> synchronizeResultListABC;
			List<ProbEvent> synchronizeResultList123;
			synchronizeDialog.Differences = model.GetSynchronizationDifferences( out synchronizeResultListABC, out synchronizeResultList123 );
			if ( synchronizeDialog.ShowDialog() == DialogResult.OK )
			{
				if ( synchronizeDialog.KeepAll )
				{
					foreach ( ProbEvent synchronizeResult in synchronizeResultListABC )
					{
						model.AddAction( CommonActionModel.DstListType.ABC, new CommonActionModel.CommonActionItem( synchronizeResult.getTag() ) );
					}
					foreach ( ProbEvent synchronizeResult in synchronizeResultList123 )
					{
						model.AddAction( CommonActionModel.DstListType.One23, new CommonActionModel.CommonActionItem( synchronizeResult.getTag() ) );
					}
				}
				else
				{
					CommonActionModel.DstListType listType = synchronizeDialog.KeepABCList ? CommonActionModel.DstListType.One23 : CommonActionModel.DstListType.ABC;
					List<ProbEvent> removeSynchronizeResultList = synchronizeDialog.KeepABCList ? synchronizeResultListABC : synchronizeResultList123;
					List<ProbEvent> keepSynchronizeResultList = synchronizeDialog.KeepABCList ? synchronizeResultList123 : synchronizeResultListABC;

					foreach ( ProbEvent synchronizeResult in keepSynchronizeResultList )
					{
						model.AddAction( listType, new CommonActionModel.CommonActionItem( synchronizeResult.getTag() ) );
					}
					foreach ( ProbEvent synchronizeResult in removeSynchronizeResultList )
					{
						model.RemoveAction( listType, new CommonActionModel.CommonActionItem( synchronizeResult.getTag() ) );
					}
				}
				ReloadDstList();
			}
			// Re-armed whether the dialog was confirmed or not.
			fileWatcher.EnableRaisingEvents = true;
		}

		/// <summary>
		/// Goes through FormClosing, so the unsaved-changes prompt also covers this button, the
		/// Quit item and Escape through CancelButton.
		/// </summary>
		private void closeBtn_Click( object sender, EventArgs e )
		{
			this.Close();
		}

		/// <summary>
		/// Cancels closing when the user declines to discard unsaved edits.
		/// </summary>
		private void CommonActionForm_FormClosing( object sender, FormClosingEventArgs e )
		{
			if( !checkIfUnsavedShouldBeIgnored( Translator.resTranslate( "ReallyQuit" ) ) )
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Returns true when the model is clean or when the user answers Yes, and false only on No.
		/// </summary>
		private bool checkIfUnsavedShouldBeIgnored( string message )
		{
			bool ignoreUnsaved = true;
			if( model.Dirty )
			{
				if( MessageBox.Show( String.Format( Translator.resTranslate( "AreUnsavedChanges0" ), message ),
					Translator.resTranslate( "UnsavedChanges" ),
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning ) == DialogResult.No )
				{
					ignoreUnsaved = false;
				}
			}
			return ignoreUnsaved;
		}

		/// <summary>
		/// On the dark menu strip the top-level text turns black while its dropdown is open and
		/// back to white when it closes. The File menu handlers below do the same.
		/// </summary>
		private void helpToolStripMenuItem_DropDownOpening( object sender, EventArgs e )
		{
			helpToolStripMenuItem.ForeColor = Color.Black;
		}

		private void helpToolStripMenuItem_DropDownClosed( object sender, EventArgs e )
		{
			helpToolStripMenuItem.ForeColor = Color.White;
		}

		private void fileToolStripMenuItem_DropDownOpening( object sender, EventArgs e )
		{
			fileToolStripMenuItem.ForeColor = Color.Black;
		}

		private void fileToolStripMenuItem_DropDownClosed( object sender, EventArgs e )
		{
			fileToolStripMenuItem.ForeColor = Color.White;
		}
	}
}
