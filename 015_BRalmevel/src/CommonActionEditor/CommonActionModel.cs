using System;
using System.Collections.Generic;

using DruglibManaged;
using SapsCommonResources;
using SapsCommonResources.DataModels;
using System.Windows.Forms;

namespace CommonActionEditor
{
	/// <summary>
	/// The Model backing check list views for <see cref="CommonActionEditorControl"/>
	/// </summary>
	public class CommonActionModel
	{
		/// <summary>
		/// Item in a check list in the Title property is its user visible version of the Key property.
		/// groups are items in their own rights.
		/// </summary>
		public class CommonActionItem : IComparable
		{
			public string Key { get; set; }	// DA2016-304 Was: internal
			public string Title	// localized version of Key
			{
				get
				{
					return this._title;
				}
			}

			/// <summary>
			/// true if item is this item is a group item (category in ABC file).
			/// false if item is action item 
			/// </summary>
			public bool IsGroup { get; set; }

			/// <summary>
			/// localized version of title as visual presented
			/// </summary>
			private string _title = "";

			/// <summary>
			/// CommonActionItem Constuctor
			/// </summary>
			public CommonActionItem(string aKey)
			{
				this.IsGroup = false;
				this.Key = aKey;						// Key is not localized
                // A custom action key carries CustomActionEndTag as a suffix. Only the part before
                // the suffix is translated, so "X/CustomAction" is shown as the translation of
                // "X".
                if (aKey.EndsWith(CustomActionEndTag))
                {
                    this._title = Translator.gettextTranslate(aKey.Substring(0, aKey.Length - CustomActionEndTag.Length), false);
                }
                else if (tagToUnifiedEventId.ContainsKey(aKey))
                {
                    this._title = Translator.gettextTranslate(tagToUnifiedEventId[aKey], false);
                }
                else
				    this._title = Translator.gettextTranslate(aKey, false);	// get translated version of Key

				// A comma marks a "drugName,AdminType" key. Anything after a second comma is
				// ignored. When the drug is unknown, the title from the translation above is kept.
				if (Key.Contains(","))	// try find drugName<,>AdminType
				{
					string[] parts = Key.Split(new char[] {','});

					DrugAdminInfo da = DrugList.GetDrugAdminInfo(parts[0].Trim(), parts[1].Trim());

					string type = parts[1].Trim();
					if (da != null)
					{
						if (da.picture == FocusPictureType.PICT_INHALER)
							type = "INHALER";      // Picture type for an inhaler is shared with all other kind of sprays

						this._title = Translator.drugNameTranslate(da.drugId.ToString()) + ", " +
							Translator.drugAdminTypeTranslate(type);		// get translated version of parts
					}
				}
			}
			/// <summary>
			/// CommonActionItem Constuctor, used when Title is different from Key 
			/// </summary>
			public CommonActionItem(string aKey, string aTitle)
			{
				this.IsGroup = false;
				this.Key = aKey;						// Key is not localized
				this._title = aTitle;
			}

			/// <summary>
			/// CommonActionItem Constuctor, used when Title is different from Key and IsGroup should be set to something else than false
			/// </summary>
			public CommonActionItem(string aKey, string aTitle, bool isAGroup)
			{
				this.Key = aKey;
				this._title = aTitle;
				this.IsGroup = isAGroup;
			}

			public override string ToString()
			{
				return this.Title;
			}

			/// <summary>
			/// Compare this instance with obj.
			/// if obj is null or not a CommonActionItem, return -1 
			/// </summary>
			/// <param name="obj"></param>
			/// <returns></returns>
			public int CompareTo(object obj)
			{
				// Sanity check
				if (obj == null || !(obj is CommonActionItem))
					return -1;

				string key2 = (obj as CommonActionItem).Key;
				// A null Key on this instance throws here.
				return this.Key.CompareTo(key2);
			}

			/// <summary>
			/// Return the hashcode based on the CommonActionItems Key..
			/// </summary>
			/// <returns></returns>
			public override int GetHashCode()
			{
				return Key.GetHashCode();
			}

			/// <summary>
			/// Items are equal when their Keys are, as their hashcodes are.
			/// </summary>
			public override bool Equals(object obj)
			{
				return obj is CommonActionItem && Key == (obj as CommonActionItem).Key;
			}

            /// <summary>
            /// This map is static, so every model shares it and each LoadFiles call replaces its
            /// contents. It maps a tag to an event name starting with "Zalrevel.Event.", and that
            /// name is then translated instead of the tag.
            /// </summary>
            static public Dictionary<string, string> tagToUnifiedEventId = new Dictionary<string, string>();
		}

		public delegate void DirtyHandler( bool isDirty );
		public event DirtyHandler DirtyChanged;
		
		// Default action list is localized stock content
		public List<List<List<CommonActionItem>>> DefaultActions = new List<List<List<CommonActionItem>>>();
		//
		// Overview over Custom Actions within Designer (not stored in the same way as other actions)
		// customActionsList[0]             : First  custom action
		// customActionsList[1]             : Second custom action
		// ...etc..
		//
		// Custom actions are stored externally in custom action file which is different from all the other actions
		List<CommonActionItem> customActionsFromFile= new List<CommonActionItem>();


        // Default actions
        // defaultActionsFromFile[]             : Which category
        //          .getABCCategory()           : Which ABC-category
        //          .getOne23Category()         : Which 123-category at row 0 - one op, 1: two op, 2: three op
        //          .getUserCategory()			: Not used
        //          .getTag()                   : Which action
        //          .getRoute()                 : Not used
        List<ProbEvent> defaultActionsFromFile = new List<ProbEvent>();

        // User actions
        // userActionsFromFile[]             : Which category
        //          .getABCCategory()           : Which ABC-category
        //          .getOne23Category()         : Which 123-category at row 0 - one op, 1: two op, 2: three op
        //          .getUserCategory()			: which user-cathegory (if set)
        //          .getTag()                   : Which action
        //          .getRoute()                 : Which route used (only valid on drug actions)
        List<ProbEvent> userActionsFromFile = new List<ProbEvent>();

		// Default behavior, which categories to show in ABC list
		// defaultGroups[x][y]                  : x - 0 index only, means only ABC categories makes sense
		//  .getABCCategory();					: A, B, C etc.
		List<List<CommonActionItem>> defaultGroups = new List<List<CommonActionItem>>();

        // Current actions
        // CurrentActions[x][y][x]             : x - 0:ABC-List(General), 1:123-List(Situation), 2: User-List(User)
        // CurrentActions[x][y][x].getABCCategory();				: If Actions in ABC-List, then the ABC-Category for the action
        // CurrentActions[x][y][x].getOne23Category();				: If Actions in 123-List, the 123-Category for the action
        // CurrentActions[x][y][x].UserCategory();					: If Actions in User-List, then which user-category is used
        // CurrentActions[x][y][x].getTag();						: The action
        public List<List<List<CommonActionItem>>> CurrentActions = new List<List<List<CommonActionItem>>>();

		// Current behavior, which categories to show in ABC list
		// CurrentGroups[x][y]                  : x - 0: ABC-List, 1: 123-List, 2: User-List
		// CurrentGroups[x][y]                  : Contains the corrcet vaule in any kind of list
		//
		// Notice, not all results all in CurrentGroups list is applied to CurrentActions, but CurrentActions can never contain results that are not in CurrentGroup
		public List<List<CommonActionItem>> CurrentGroups = new List<List<CommonActionItem>>();

		/// <summary>
		/// Loads the Default, User and Custom actions from files.
		/// And put all actions into place in columns.
		/// </summary>
		/// <param name="defaultActionFile">Stock content.</param>
		/// <param name="userActionFile">User content.</param>
		/// <param name="customActionFile">Custom content."</param>
		/// <returns>true if any action is not yet checked as either a default action or a custom action</returns>
		public bool LoadFiles( string defaultActionFile, string userActionFile, string customActionFile )
		{
			CommonActionFile.ReadCommonActionsFromFile(defaultActionFile, out this.defaultActionsFromFile, null);
            // The one-argument CommonActionItem constructor reads this static map, so it is
            // refilled from the default file before the user and custom files are read. Items
            // built before this point keep their earlier titles.
            CommonActionItem.tagToUnifiedEventId.Clear();
            foreach (var e in this.defaultActionsFromFile)
            {
                if (e.getName().StartsWith("Zalrevel.Event."))
                {
                    CommonActionItem.tagToUnifiedEventId[e.getTag()] = e.getName();
                }
            }
            
			CommonActionFile.ReadCommonActionsFromFile(userActionFile, out this.userActionsFromFile, this);
			CommonActionFile.ReadCommonActionsFromFile(customActionFile, out this.customActionsFromFile);
			
			// Merge the custom actions that are saved in CommonActionsUser.abc.
			// 	This is important, as it is not allowed to create a custom action outside the designer.
			// 	In this way, the custom action file does not function as a master file for the custom actions anymore
			CommonActionFile.mergeCustomActionsIntoCustomActionList(this.userActionsFromFile, customActionsFromFile);
			
			// Both calls clear the groups and reset the action lists to empty containers, which
			// BuildUpActions then fills. Changing the order would let them wipe the built lists.
			SetDefaultCategoriesAndActions(this.defaultActionsFromFile);
			SetCurrentCategoryAndActions(this.userActionsFromFile);

			// This must run before BuildUpActions so that the flags it sets on the user events are
			// in place when the visible lists are built.
			bool isAnyActionMovedToUnchecked = CheckActions(this.defaultActionsFromFile, this.userActionsFromFile);

			// Load up the visible actions
			CommonActionUtils.BuildUpActions(this.defaultActionsFromFile, this.DefaultActions, this.defaultGroups);
			CommonActionUtils.BuildUpActions(this.userActionsFromFile, this.CurrentActions, this.CurrentGroups);
			
			// The Set* methods above raise Dirty, so it is cleared last to show a freshly loaded
			// model as unmodified. DirtyChanged may fire twice during a load.
			this.Dirty = false;
			return isAnyActionMovedToUnchecked;
		}

		/// <summary>
		/// Write back the model (memory) to external store (file)
		/// </summary>
		/// <param name="userFile"></param>
		/// <param name="customFile"></param>
		public void Save(string userFile, string customFile)
		{
			// Save work into CommonActionsUser.abc
			CommonActionFile.WriteCommonActionsToFile( "", userFile, CurrentGroups, CurrentActions, defaultActionsFromFile, customActionsFromFile, userActionsFromFile);
			// Save work into CommonActionsCustom.abc
			CommonActionFile.WriteCommonActionsToFile( "", customFile, customActionsFromFile);

			// This is reached only when both writes return, so if a write throws the model stays
			// dirty.
			this.Dirty = false;
		}
		//
		// Helper functions
		//



		/// <summary>
		/// Search for a ProbableEvent in the defaultActions list from file
		/// </summary>
		/// <param name="tag"></param>
		/// <returns>first occurrence of a ProbableEvent element with tag_ == tag as parameter or null if no element found </returns>
		public ProbEvent findDefaultEventElementByTag(String tag)
		{
			if (defaultActionsFromFile != null)
				foreach (ProbEvent pe in defaultActionsFromFile)
					if (pe.getTag() == tag)
                        return pe;
			return null;
		}

        public string getDocParamNameFromDefaultAction(String action)
        {
            foreach (ProbEvent pe in this.defaultActionsFromFile)
                if (pe.getTag() == action)
                    return pe.getDocParam();
            return "";
        }

        public string getDocParamNameFromUserAction(String action)
        {
            foreach (ProbEvent pe in this.userActionsFromFile)
                if (pe.getTag() == action)
                    return pe.getDocParam();
            return "";
        }

		public void ClearCurrent(int selectedIndex)
		{
			this.CurrentActions[selectedIndex].Clear();
			this.CurrentGroups[selectedIndex].Clear();

			this.Dirty = true;
		}

		public int FindGroupIndex(DstListType dstListType, CommonActionItem group)
		{
			// Default has no entry in CurrentGroups, so its groups are looked up in the default
			// group list instead.
			if (dstListType == DstListType.Default)
				return CommonActionUtils.FindCategoryIndex(this.defaultGroups[0], group);
			else
				return CommonActionUtils.FindCategoryIndex(this.CurrentGroups[(int) dstListType], group);
		}

		/// <summary>
		/// Moves a category within catagories for a listbox and within actions from that
		/// category.
		/// </summary>
		/// <param name="selectedIndex">Index of the list the category belongs to</param>
		/// <remarks>
		/// For internal control usage only
		/// </remarks>
		public void UpdateActionListForMoveUp(CommonActionItem category, int selectedIndex)
		{
			int insertAt = 0;

			// Get current, find group index, get actions
			int currentGroupIndex = CommonActionUtils.FindCategoryIndex(this.CurrentGroups[selectedIndex], category);
			
			List<CommonActionItem> currentActions = 
				CommonActionUtils.DuplicateList(this.CurrentActions[selectedIndex][currentGroupIndex]);

			// The first group cannot move up, and this call then leaves the model unchanged.
			if (currentGroupIndex > 0)
			{
				// Remove from current group list index
				this.CurrentActions[selectedIndex].RemoveAt(currentGroupIndex);
				this.CurrentGroups[selectedIndex].RemoveAt(currentGroupIndex);

				// Add new group list index
				insertAt = currentGroupIndex - 1;
				// The group and its actions are reinserted at the same index, which keeps
				// CurrentGroups and CurrentActions parallel.
				this.CurrentGroups[selectedIndex].Insert(insertAt, category);
				this.CurrentActions[selectedIndex].Insert(insertAt, currentActions);

				this.Dirty = true;
			}
		}

		public void UpdateActionListForMoveDown(CommonActionItem category, int selectedIndex)
		{
			int insertAt = 0;

			// Get current, find group index, get actions
			int currentGroupIndex = CommonActionUtils.FindCategoryIndex(this.CurrentGroups[selectedIndex], category);
			
			List<CommonActionItem> currentActions = 
				this.CurrentActions[selectedIndex][currentGroupIndex];

			// The last group cannot move down.
			if (currentGroupIndex < this.CurrentGroups[selectedIndex].Count - 1)
			{
				// Remove from index
				this.CurrentActions[selectedIndex].RemoveAt(currentGroupIndex);
				this.CurrentGroups[selectedIndex].RemoveAt(currentGroupIndex);

				// Add
				insertAt = currentGroupIndex + 1;
				this.CurrentGroups[selectedIndex].Insert(insertAt, category);
				this.CurrentActions[selectedIndex].Insert(insertAt, currentActions);

				this.Dirty = true;
			}
		}		


		/// <summary>
		/// Moves the selected category <c>category</c> to position inserted in <c>insertAt</c>
		/// </summary>
		/// <param name="category"></param>
		/// <param name="insertAt"></param>
		public void UpdateActionListForMove(CommonActionItem category, CommonActionItem insertAt, int selectedIndex)
		{
			// This is reference equality, since == is not overloaded. Equals is not used here.
			if (category == insertAt)
				return;

			// Get current, find group index, get actions
			int currentGroupIndex = CommonActionUtils.FindCategoryIndex(this.CurrentGroups[selectedIndex], category);

			List<CommonActionItem> currentActions = 
				CommonActionUtils.DuplicateList(this.CurrentActions[selectedIndex][currentGroupIndex]);

			// Remove from index and add
			if (currentGroupIndex >= 0 && currentGroupIndex < this.CurrentGroups[selectedIndex].Count)
			{
				this.CurrentActions[selectedIndex].RemoveAt(currentGroupIndex);
				this.CurrentGroups[selectedIndex].RemoveAt(currentGroupIndex);

				if (insertAt != null)
				{
					// The target index is looked up after the removal, so category lands directly
					// in front of insertAt. When insertAt is null, category goes to the end.
					int targetIndex = CommonActionUtils.FindCategoryIndex(this.CurrentGroups[selectedIndex], insertAt);

					this.CurrentGroups[selectedIndex].Insert(targetIndex, category);
					this.CurrentActions[selectedIndex].Insert(targetIndex, currentActions);
				}
				else
				{
					this.CurrentGroups[selectedIndex].Add(category);
					this.CurrentActions[selectedIndex].Add(currentActions);
				}
				
				this.Dirty = true;
			}
		}

		//
		// Internal functions
		//

		/// <summary>
		/// Checks actions, to see if they exist as default actions.
		/// Custom actions are much like default action, not explicit checked
		/// </summary>
		/// <param name="defaultList">Default actions from stock content</param>
		/// <param name="userList">User actions from User content</param>
		/// <returns>true if any action is found to be custom action, otherwise false</returns>
		private static bool CheckActions(List<ProbEvent> defaultList, List<ProbEvent> userList)
		{
			bool retVal = false;
			foreach (ProbEvent pe in userList)	
			{
				// find default	
				bool isFound = false;
				foreach (ProbEvent peDefault in defaultList)
				{
					// A tag ending in CustomActionEndTag counts as known, but only while at least
					// one default event exists for the inner loop to run.
					if (pe.getTag() == peDefault.getTag() || pe.getTag().EndsWith(CustomActionEndTag))
						isFound = true;
				}

				// Events with a route are never flagged, so only events without a route are
				// checked against the default tags.
				if (!isFound && pe.getRoute() == "")
				{
                    pe.HasValidTag = false;
					retVal = true;
				}
			}
			return retVal;
		}

		/// <summary>
		/// GetCurrent creates protoevents - strange but because XML format originated from there
		/// </summary>
		/// <returns></returns>
		private List<ProbEvent> GetCurrent()
		{
			List<ProbEvent> currentActions = new List<ProbEvent>();
			for (int i = 0; i < this.CurrentActions.Count; i++)
			{
				int count = 0;
				foreach (List<CommonActionItem> acts in this.CurrentActions[i])
				{
					// CurrentGroups[i][g] is the header of CurrentActions[i][g]. This indexing
					// depends on both lists being kept parallel.
					CommonActionItem cai = this.CurrentGroups[i][count];
					int seq = 0;

					foreach (CommonActionItem ca in acts)
					{
						// seq is 1-based, giving each action's order inside its group.
						seq++;

						// The list index decides which category slot of ProbEvent gets the group
						// key: 0 is ABC, 1 is 123, 2 is User.
						if (i == 0)
						{
							ProbEvent pe = new ProbEvent(ca.Key, cai.Key, seq, "", 0, "", 0, "", ca.Key, "", "", "", 0 );
							currentActions.Add(pe);
						}
						else if (i == 1)
						{
							ProbEvent pe = new ProbEvent(ca.Key, "", 0, cai.Key, seq, "", 0, "", ca.Key, "", "", "", 0 );
							currentActions.Add(pe);
						}
						else if (i == 2)
						{
							ProbEvent pe = new ProbEvent(ca.Key, "", 0, "", 0, cai.Key, seq, "", ca.Key, "", "", "", 0 );
							currentActions.Add(pe);
						}
					}
					count++;
				}
			}

			return currentActions;
		}
		

		private bool CheckIfCategoryExist(List<CommonActionItem> categoryList, CommonActionItem category)
		{
			bool doesExist = false;
			foreach (CommonActionItem cai in categoryList)
			{
				// Categories are matched by Key only, so the first title seen for a key is the one
				// kept.
				if (cai.Key.Equals(category.Key))
				{
					return true;
				}
			}

			return doesExist;
		}
		// yes, this is public, and yes, it is a part of the current design of CommonActionModel
		public bool CheckIfCategoryExist(int selectedIndex, CommonActionItem category)
		{
			return CheckIfCategoryExist(this.CurrentGroups[selectedIndex], category);
		}
		

		private void SetDefaultCategoriesAndActions(List<ProbEvent> actions)
		{
			this.defaultGroups.Clear();
			List<CommonActionItem> groupList = new List<CommonActionItem>();

			foreach (ProbEvent pe in actions)
			{
				// Is there a category to be processed?
				CommonActionItem group = new CommonActionItem(pe.getABCCategory(), CommonActionUtils.groupDisplayName(pe.getABCCategory()), true);
				// Only distinct, non-empty ABC categories are kept, in the order they first appear
				// in the file.
				if (group.Key != "")
                    if (!CheckIfCategoryExist(groupList, group))
                        groupList.Add(group);
			}

			defaultGroups.Add(groupList);
			this.DefaultActions.Clear();
			// This leaves a single empty container for BuildUpActions to fill.
			this.DefaultActions.Add(new List<List<CommonActionItem>>());

			this.Dirty = true;
		}

		private void SetCurrentCategoryAndActions(List<ProbEvent> actions)
		{
			List<CommonActionItem> groupList = new List<CommonActionItem>();
			List<CommonActionItem> group123List = new List<CommonActionItem>();
			List<CommonActionItem> groupUserList = new List<CommonActionItem>();

			foreach (ProbEvent pe in actions)
			{
				// Is there a user-category to be processed?
				CommonActionItem groupUser = new CommonActionItem(pe.getUserCategory(), CommonActionUtils.groupDisplayName(pe.getUserCategory()), true);
				// A user category takes precedence, so such an event adds no ABC or 123 group.
				if (groupUser.Key != "")
				{
					// Insert the used group key and name if not already in the pageList.
					if (!CheckIfCategoryExist(groupUserList, groupUser))
                        groupUserList.Add(groupUser);
				}
				else if (pe.getABCCategory() != "" || pe.getOne23Category() != "")
				{
					// Is there a ABC-category to be processed?
					// Insert the used group key and name if not already in the pageList.
					CommonActionItem group = new CommonActionItem(pe.getABCCategory(), CommonActionUtils.groupDisplayName(pe.getABCCategory()), true);
					if (group.Key != "")
					{
						if (!CheckIfCategoryExist(groupList, group))
							groupList.Add(group);
					}

					// Is there a 123-category to be processed?
					if (pe.getOne23Category() != "")
					{
						// Insert the used group key and name if not already in the pageList.
						CommonActionItem group123 = new CommonActionItem(pe.getOne23Category(), CommonActionUtils.groupDisplayName(pe.getOne23Category()), true);
						if (!CheckIfCategoryExist(group123List, group123))
							group123List.Add(group123);
					}
				}
			}

			CurrentGroups.Clear();
			// The order must follow DstListType: ABC = 0, One23 = 1, User = 2.
			CurrentGroups.Add(groupList);
			CurrentGroups.Add(group123List);
			CurrentGroups.Add(groupUserList);

			CurrentActions.Clear();
			CurrentActions.Add(new List<List<CommonActionItem>>());
			CurrentActions.Add(new List<List<CommonActionItem>>());
			CurrentActions.Add(new List<List<CommonActionItem>>());

			this.Dirty = true;
		}

        /// <summary>
        /// Get difference in list between two lists (ABC and 123)
        /// </summary>
        /// <param name="extraIn123">out putput parameter - events specifically in 123 only</param>
        /// <param name="extraInABC">out putput parameter - events specifically in ABC only</param>
        /// <returns>list with human readable list of differences</returns>
        public List<string> GetSynchronizationDifferences(out List<ProbEvent> extraIn123, out List<ProbEvent> extraInABC)
        {
            List<ProbEvent> eventList = this.GetCurrent();

            List<ProbEvent> all123EventList = new List<ProbEvent>();
            List<ProbEvent> allABCEventList = new List<ProbEvent>();
            foreach (ProbEvent pe in eventList)
            {
                // Events with both or neither category set are ignored, so only entries that are
                // purely ABC or purely 123 are compared.
                bool is_ABC = pe.getABCCategory() != "";
                bool is_123 = pe.getOne23Category() != "";
                if (is_123 && !is_ABC)
                    all123EventList.Add(pe);
                else if (is_ABC && !is_123)
                    allABCEventList.Add(pe);
            }
            
            extraIn123 = new List<ProbEvent>();
            extraInABC = new List<ProbEvent>();

            foreach (var e123 in all123EventList)
            {
                bool found = false;
                foreach (var eABC in allABCEventList)
                {
                    // Tag and route must both match for an event to count as present in the other
                    // list.
                    if (eABC.getTag() == e123.getTag() && eABC.getRoute() == e123.getRoute())
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                    extraIn123.Add(e123);
            }
            foreach (var eABC in allABCEventList)
            {
                bool found = false;
                foreach (var e123 in all123EventList)
                {
                    if (eABC.getTag() == e123.getTag() && eABC.getRoute() == e123.getRoute())
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                    extraInABC.Add(eABC);
            }
            List<string> result = new List<string>();
            if (extraIn123.Count == 0 && extraInABC.Count == 0)
            {
                result.Add(Translator.gettextTranslate("No differences in events (order might be different though).", false));
            }
            if (extraInABC.Count > 0)
            {
                result.Add(Translator.gettextTranslate("Exist in ABC-list only:", false));
                foreach (var e in extraInABC)
                    result.Add("   " + e.getTag());
            }
            if (extraIn123.Count > 0)
            {
                // The blank line only separates the two sections when something came before it.
                if (result.Count > 0)
                    result.Add("");
                result.Add(Translator.gettextTranslate("Exist in 123-list only:", false));
                foreach (var e in extraIn123)
                    result.Add("   " + e.getTag());
            }
            return result;
        }

        public bool ExistInProbableEventListDefault(CommonActionItem action)
        {
            foreach (var pe in this.defaultActionsFromFile)
            {
                // Unlike findDefaultEventElementByTag, this comparison ignores case.
                if (action.Key.ToLower() == pe.getTag().ToLower())
                    return true;
            }
            return false;
        }

		private List<CommonActionItem> GetZalrevelActions()
		{
			// Flatten out data so the entire available contents are basically one set of actions
			List<CommonActionItem> actions = new List<CommonActionItem>();
			for (int groupIndex = 0; groupIndex < this.defaultGroups[0].Count; groupIndex++)
			{
				actions.Add(this.defaultGroups[0][groupIndex]);

				// This assumes DefaultActions[0] holds one action list per entry of
				// defaultGroups[0], as BuildUpActions fills them.
				foreach (CommonActionItem item in this.DefaultActions[0][groupIndex])
					actions.Add(item);
			}

			return actions;
		}
		
		public void AddCustomAction(CommonActionItem action)
		{
			customActionsFromFile.Add(action);
			this.Dirty = true; 
		}

		public void RemoveCustomAction(CommonActionItem action)
		{
			customActionsFromFile.Remove(action);
			this.Dirty = true; 
		}
		
		public const string CustomActionEndTag = "/CustomAction";

		public enum SrcListType : int
		{
			CustomActions,
			ZalrevelActions,
			Drugs
		}

		public enum DstListType : int
		{
			// Currently a negative value is treated as None
			// Default is required for now because it is the action source for ABC list
			None = -1, ABC = 0, One23 = 1, User = 2, Default = 99
		}

		#region SrcLists
		
		public List<CommonActionItem> GetSrcList(SrcListType listType)
		{
			if (listType == SrcListType.CustomActions)
				return this.customActionsFromFile;
			else if (listType == SrcListType.Drugs)
			{
				List<CommonActionItem> actions = new List<CommonActionItem>();
				// A new list of new items is built on every call.
				foreach (Drug d in DrugList.GetDrugs())
				{
					actions.Add(new CommonActionItem(d.DrugEnumString, d.DisplayName));
				}
				return actions;
			}
			else if (listType == SrcListType.ZalrevelActions)
				return this.GetZalrevelActions();
			else
				throw new Exception("GetFromList: not all enumeration members tested");
		}
		
		#endregion SrcLists

		#region DstLists

		/// <summary>
		/// Get a list of absolutely all actions from dstListType
		/// </summary>
		/// <param name="listType">list to extract from</param>
		/// <returns>all actions from current onto a single list</returns>
		public List<CommonActionItem> GetDstList(DstListType listType)
		{
			int dstListIndex = (int) listType;

			// Flatten out data so the entire available contents are basically one set of actions
			List<CommonActionItem> actions = new List<CommonActionItem>();
			// Every group header is added, even one with no actions. Actions with a null or empty
			// Key are left out.
			for (int groupIndex = 0; groupIndex < this.CurrentActions[dstListIndex].Count; groupIndex++)
			{
				// Add the header (group) from current groups
				actions.Add(this.CurrentGroups[dstListIndex][groupIndex]);

				foreach (CommonActionItem item in this.CurrentActions[dstListIndex][groupIndex])
				{
					if (item != null)
					{
						if (item.Key != null)
						{
							if (item.Key != "")
							{
								actions.Add(item);
							}
						}
					}
				}
					
			}

			return actions;
		}
		
		/// <summary>
		/// Inserts the selected item into the user category list.
		/// </summary>
		public void InsertUserAction(int selectedListType, int selectedIndex, CommonActionItem selectedItem)
		{
			List<List<CommonActionItem>> currentUserActions = this.CurrentActions[selectedListType];

			// Find the group and items that the item is supposed to be placed into.
			int insertAt = 0;
			int tempCurrentIndex = 0;
			for (int groupIndex = 0; groupIndex < currentUserActions.Count; groupIndex++)
			{
				// selectedIndex is a row in the flattened view built by GetDstList, where each
				// group takes one header row and then one row per action. After this line,
				// tempCurrentIndex is the first row past this group. Example: groups with 2 and 3
				// actions fill rows 0–2 and 3–6, so tempCurrentIndex becomes 3 and then 7.
				tempCurrentIndex += currentUserActions[groupIndex].Count + 1;
				if (tempCurrentIndex > selectedIndex)
				{
					int subListCount = currentUserActions[groupIndex].Count;
					// For a row inside the group, this gives the action's position within the
					// group. With the example above, row 5 gives |7 - (5 + 3)| = 1, the second
					// action, so the new item is placed in front of it.
					insertAt = Math.Abs(tempCurrentIndex - (selectedIndex + subListCount));
					currentUserActions[groupIndex].Insert(insertAt, selectedItem);
							
					this.Dirty = true;
					break;
				}
				else
					if (tempCurrentIndex == selectedIndex)
				{
					currentUserActions[groupIndex].Add(selectedItem);

					this.Dirty = true;
					break;
				}
			}
		}

		public CommonActionItem GetDefaultGroup(DstListType to, CommonActionItem action)
		{
			// Drugs always go to group "M", whatever the target list.
			if (DrugList.IsDrug(action.Key))
			{
				return new CommonActionItem("M", CommonActionUtils.groupDisplayName("M"), true);
			}
			
            foreach (ProbEvent pe in this.defaultActionsFromFile)
            {
                if (pe.getTag() == action.Key)
                {
					// For a default event, the group comes from the category that matches the
					// target list.
					if (to == DstListType.One23)
	                    return new CommonActionItem(pe.getOne23Category(), CommonActionUtils.groupDisplayName(pe.getOne23Category()), true);
					else
						return new CommonActionItem(pe.getABCCategory(), CommonActionUtils.groupDisplayName(pe.getABCCategory()), true);
				}
            }

			// No group at all yet? Use the first character of DefaultABCGroups as group
			if (this.CurrentGroups[(int) to].Count == 0)
				return new CommonActionItem(DefaultABCGroups.Substring(0,1), CommonActionUtils.groupDisplayName(DefaultABCGroups.Substring(0,1)), true);

			// Default - use existing group
			return this.CurrentGroups[(int) to][this.CurrentGroups[(int) to].Count - 1];
		}

		#region Operations on Current

		/// <summary>
		/// Get default group for a dsttype list
		/// </summary>
		/// <param name="dstListType">which group to get default group for</param>
		/// <param name="group">group to get position for</param>
		/// <returns>position to insert new group, 0 if group is unknown or dstlisttype has no concept of ordering
		/// groups</returns>
		private int GetDefaultGroupPosition(DstListType dstListType, CommonActionItem group)
		{
			int at = -1;
			if (dstListType == DstListType.ABC)
				at = DefaultABCGroups.IndexOf(group.Key);
			else
				if (dstListType == DstListType.One23)
				at = Default123Groups.IndexOf(group.Key);

			if (at == -1)
				at = 0;

			return at;
		}

		/// <summary>
		/// Always returns a group index prepared to take some actions if none currently found.
		/// Considers default behavior for help with where groups are inserted"
		/// </summary>
		/// <param name="dstListType">list to use</param>
		/// <param name="group">group to use</param>
		/// <returns>group index</returns>
		public int GetOrAddGroup(DstListType dstListType, CommonActionItem group)
		{
			List<CommonActionItem> groupItems = this.CurrentGroups[(int) dstListType];
			
			// Find if used already
			int index = -1;
			int groupIndex = -1;
			foreach (CommonActionItem libGroup in groupItems)
			{
				index++;

				if (libGroup.Key == group.Key)
				{
					groupIndex = index;
					break;
				}
			}
			
			if (groupIndex != -1)
				return groupIndex;
			
			// Insert and sort
			int insertAt = groupItems.Count > 0 ? 0 : -1;	// Overwritten if not first
			
			int defPos = GetDefaultGroupPosition(dstListType, group);
			if (defPos != -1)
			{
				int idx = 0;

				foreach (CommonActionItem potentialGroup in groupItems)
				{
					int currentDefPos = GetDefaultGroupPosition(dstListType, potentialGroup);
					// insertAt ends up just after the last existing group with a smaller default
					// position. Example: with A (11) and C (13) present, B (12) is inserted at 1,
					// between them.
					if (defPos > currentDefPos)
						insertAt = idx + 1;

					idx++;
				}
			}

			if (insertAt == -1)
			{
				// Nothing to do but add the group as a new one and use index 0.
				groupItems.Add(group);
				CurrentActions[(int) dstListType].Add(new List<CommonActionItem>());
				insertAt = 0;
			}
			else
			{
				// Insert the group into the remembered position
				groupItems.Insert(insertAt, group);
				// The new group and its empty action list are inserted at the same index, which
				// keeps CurrentGroups and CurrentActions parallel.
				CurrentActions[(int) dstListType].Insert(insertAt, new List<CommonActionItem>());
			}

			this.Dirty = true;
			return insertAt;
		}

		/// <summary>
		/// Add specific group order actions to dstlist.
		/// </summary>
		/// <param name="dstListType">dstlist</param>
		/// <param name="group">group</param>
		/// <param name="actions">actions</param>
		/// <remarks>If action already exists in group (current), each action will only exist once in end result.</remarks>
		public void AddActions(DstListType dstListType, CommonActionItem group, List<CommonActionItem> addActions)
		{
			// The group is found or created before any action is checked, so it exists afterwards
			// even if every action was already present.
			int groupIndex = GetOrAddGroup(dstListType, group);
			List<CommonActionItem> actionsToBeAddedTo = this.CurrentActions[(int) dstListType][groupIndex];

			foreach (CommonActionItem action in addActions)
			{
				// Duplicates are detected by Key, through CommonActionItem.Equals.
				if (!actionsToBeAddedTo.Contains(action))
				{
					actionsToBeAddedTo.Add(action);
					this.Dirty = true;
				}
			}
		}

		public void AddActions(DstListType dstListType, List<CommonActionItem> actions)
		{
			// The group is chosen from the first action only. An empty list throws here.
			CommonActionItem defaultGroup = GetDefaultGroup(dstListType, actions[0]);
			AddActions(dstListType, defaultGroup, actions);
		}

		public void AddAction(DstListType dstListType, CommonActionItem action)
		{
			List<CommonActionItem> actions = new List<CommonActionItem>();
			actions.Add(action);

			AddActions(dstListType, actions);
		}

		/// <summary>
		/// Removes actions from current. Only apply to current. Actions not used in current list not removed.
		/// </summary>
		/// <param name="actions">actions to remove</param>
		/// <returns>true if all actions removed, false otherwise</returns>
		public bool RemoveActions(DstListType dstListType, List<CommonActionItem> actions)
		{
			bool allActionsAppliedToCurrent = true;

			foreach (CommonActionItem action in actions)
			{
				if (!this.RemoveAction(dstListType, action))
					allActionsAppliedToCurrent = false;
			}

			return allActionsAppliedToCurrent;
		}

		public bool RemoveAction(DstListType dstListType, CommonActionItem action)
		{
			foreach (List<CommonActionItem> actions in this.CurrentActions[(int) dstListType])
			{
				bool isRemoved = false;

				// Every copy is removed from the first group that holds the action. Groups after
				// it are left untouched.
				while (actions.Contains(action))
				{
					actions.Remove(action);
					isRemoved = true;
				}

				if (isRemoved)
				{
					this.Dirty = true;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Removes the specific category group (and its actions) from current.
		/// </summary>
		/// <param name="group">grupp to remove</param>
		/// <param name="dstListType">lsit to remove grupp from</param>
		/// <param name="mergeWithAbove">true if remove actions within group and add them to a group above</param>
		/// <param name="removedActions">if mergeWithAbove is false, this output param contains the removed actions</param>
		public void CurrentRemoveGroup(CommonActionItem group, DstListType dstListType, bool mergeWithAbove, out List<CommonActionItem> removedActions)
		{
			removedActions = new List<CommonActionItem>();
			int dstIndex = (int) dstListType;
			
			int index = FindGroupIndex(dstListType, group);
			// The group index is clamped to the last group when it is past the end.
			if (index >= this.CurrentGroups[dstIndex].Count)
				index = this.CurrentGroups[dstIndex].Count - 1;

			if (mergeWithAbove)
			{
				int above = 0;
				if (index > 0)
					above = index - 1;
				else if (this.CurrentGroups[dstIndex].Count > 1)	// When the first item is deleted but later items exist, then merge with item 1 instead
					above = 1;

				// The group's actions are appended after the actions already in the target group.
				this.CurrentActions[dstIndex][above].AddRange(this.CurrentActions[dstIndex][index]);
			}
			else
				removedActions.AddRange(this.CurrentActions[(int) dstListType][index]);

			// The action list and the group are removed at the same index, which keeps the two
			// lists parallel.
			this.CurrentActions[(int) dstListType].RemoveAt(index);
			this.CurrentGroups[(int) dstListType].RemoveAt(index);

			this.Dirty = true;
		}
		#endregion

		/// <summary>
		/// filter out actions in current from actions list.
		/// </summary>
		/// <param name="toListType"></param>
		/// <param name="actions"></param>
		/// <returns>new list with actions from <c>actions</c> that do not exist in current</returns>
		public List<CommonActionItem> FilterOutExistingActions(DstListType toListType, List<CommonActionItem> actions)
		{
			List<CommonActionItem> filtered = new List<CommonActionItem>();
			
			foreach (CommonActionItem action in actions)
			{
				bool isFound = false;
				// As groups all are of equal importance, the action is searched for in every group of the list
				foreach (List<CommonActionItem> refGroup in this.CurrentActions[(int) toListType])
				{
					// The match is by Key, and every group of the target list is searched.
					if (refGroup.Contains(action))
					{
						isFound = true;
						break;
					}
				}

				if (!isFound)
					filtered.Add(action);
			}

			return filtered;
		}
		#endregion

		#region Synchronization

		private DstListType GetSynchronizeList(DstListType dstListType)
		{
			if (dstListType == DstListType.ABC)
				return DstListType.One23;
			
			if (dstListType == DstListType.One23)
				return DstListType.ABC;

			// Only ABC and One23 are mirrored, so the *OtherList methods do nothing for User, None
			// and Default.
			return DstListType.None;
		}

		/// <summary>
		/// Add list of actions to additional synchronize list for passed in dstlist type.
		/// </summary>
		/// <param name="dstListType">dsttype to synchronize with other list</param>
		public void AddActionsToOtherList(DstListType dstListType, List<CommonActionItem> actions)
		{
			// So, if we added to the default list..
			DstListType synchronizeList = GetSynchronizeList(dstListType);
			if (synchronizeList != DstListType.None)
				AddActions(synchronizeList, actions);
		}

		/// <summary>
		/// Add a to additional synchronize dst list
		/// </summary>
		/// <param name="dstListType">dsttype to synchronize with other list</param>
		public void AddActionToOtherList(DstListType dstListType, CommonActionItem action)
		{
			List<CommonActionItem> actions = new List<CommonActionItem>();
			actions.Add(action);

			AddActionsToOtherList(dstListType, actions);
		}

		public void RemoveActionsFromOtherList(DstListType dstListType, List<CommonActionItem> actions)
		{
			// So, if we removed from the default list..
			DstListType synchronizeList = GetSynchronizeList(dstListType);
			if (synchronizeList != DstListType.None)
				RemoveActions(synchronizeList, actions);
		}

		public void RemoveActionFromOtherList(DstListType dstListType, CommonActionItem action)
		{
			List<CommonActionItem> actions = new List<CommonActionItem>();
			actions.Add(action);
			RemoveActionsFromOtherList(dstListType, actions);		
		}
		#endregion

		public bool Dirty
		{
			get { return dirty; }
			set 
			{ 
				// DirtyChanged is raised only when the value actually changes.
				if (dirty != value)
				{
					dirty = value;	
					DirtyChanged?.Invoke(dirty);
				}
			}
		}
		private bool dirty = false;


        /// <summary>
        /// The position of each group character sets where GetOrAddGroup inserts a new group.
        /// </summary>
        private const string DefaultABCGroups = "!#123456789ABCDEFGHIJKLMNOPQRSTUVXYZ";
		private const string Default123Groups = "TMX";
	}
}
