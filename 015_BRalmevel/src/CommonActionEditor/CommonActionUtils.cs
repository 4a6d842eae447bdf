/*
 * Turns a flat list of probable events into the per-category action lists shown in the editor, and
 * supplies list-editing and display-name helpers for those lists. BuildUpActions walks a grid of
 * categories, where the outer index picks the ABC, 123 or user ordering, and calls the matching
 * GetEventsBy method for each category. Those methods also rewrite each matching event's stored
 * order to a dense 1..n sequence, so the events passed in are changed as a side effect.
 * GetProbableEventFromDefault builds a new event either from a default event with the same tag or
 * from a "drug, route" string resolved through DrugList.
 */
using System;
using System.Collections.Generic;
using DruglibManaged;
using SapsCommonResources;
using static CommonActionEditor.CommonActionModel;
using SapsCommonResources.DataModels;

namespace CommonActionEditor
{
    public static class CommonActionUtils
    {
        /// <summary>
        /// Collects the events whose user category equals the category key, sorted by user order. A
        /// clashing order moves up to the next free number, so orders 2, 2, 3 become keys 2, 3, 4,
        /// and tied events keep their list order. Each event's order is then rewritten to its
        /// 1-based position. Its tag becomes the returned item, with the InvalidTag text added when
        /// the tag is not valid. No match gives an empty list.
        /// </summary>
        public static List<CommonActionItem> GetEventsByUserCategory(CommonActionItem category, List<ProbEvent> probEventList)
        {
            SortedList<int, ProbEvent> userOrderList = new SortedList<int, ProbEvent>();
            foreach (ProbEvent e in probEventList)
            {
                if (e.getUserCategory() == category.Key)
                {
                    int order = e.getUserOrder();
                    // Probing upward keeps SortedList.Add from throwing on a duplicate key, so
                    // every matching event is kept.
                    while (userOrderList.ContainsKey(order))
                        order++;
                    userOrderList.Add(order, e);
                }
            }
            
            int tempOrder = 0;
            List<CommonActionItem> actionList = new List<CommonActionItem>();
            foreach (ProbEvent e in userOrderList.Values)
            {
                string tag = e.getTag();
                if (!e.HasValidTag)
                    tag += " " + Translator.resNoTranslate("InvalidTag");
                actionList.Add(new CommonActionItem(tag));
                tempOrder++;
                // Writing the position back means a later call sees orders 1..n with no gaps or
                // clashes.
                e.setUserOrder(tempOrder);
            }
            return actionList;
        }

        /// <summary>
        /// Same collection and renumbering as GetEventsByUserCategory, but filtered by ABC category
        /// and ordered by the ABC order, which it also rewrites.
        /// </summary>
        public static List<CommonActionItem> GetEventsByAbcCategory(CommonActionItem category, List<ProbEvent> probEventList)
        {
            SortedList<int, ProbEvent> abcOrderList = new SortedList<int, ProbEvent>();
            foreach (ProbEvent e in probEventList)
            {
                if (e.getABCCategory() == category.Key)
                {
                    int order = e.getABCOrder();
                    while (abcOrderList.ContainsKey(order))
                        order++;
                    abcOrderList.Add(order, e);
                }
            }
            
            int tempOrder = 0;
            List<CommonActionItem> actionList = new List<CommonActionItem>();
            foreach (ProbEvent e in abcOrderList.Values)
            {
                string tag = e.getTag();
                if (!e.HasValidTag)
                    tag += " " + Translator.resNoTranslate("InvalidTag");
                actionList.Add(new CommonActionItem(tag));
                tempOrder++;
                e.setABCOrder(tempOrder);
            }
            return actionList;
        }

        /// <summary>
        /// Same collection and renumbering, filtered by the 123 category and ordered by the 123
        /// order, which it also rewrites.
        /// </summary>
        public static List<CommonActionItem> GetEventsBy123Category(CommonActionItem category, List<ProbEvent> probEventList)
        {
            SortedList<int, ProbEvent> abcOrderList = new SortedList<int, ProbEvent>();
            foreach (ProbEvent e in probEventList)
            {
                if (e.getOne23Category() == category.Key)
                {
                    int order = e.getOne23Order();
                    while (abcOrderList.ContainsKey(order))
                        order++;
                    abcOrderList.Add(order, e);
                }
            }
            
            int tempOrder = 0;
            List<CommonActionItem> actionList = new List<CommonActionItem>();
            foreach (ProbEvent e in abcOrderList.Values)
            {
                string tag = e.getTag();
                if (!e.HasValidTag)
                    tag += " " + Translator.resNoTranslate("InvalidTag");
                actionList.Add(new CommonActionItem(tag));
                tempOrder++;
                e.setOne23Order(tempOrder);
            }
            return actionList;
        }

        /// <summary>
        /// allCategory[i] lists the categories of ordering i, where 0 is ABC, 1 is 123 and 2 is
        /// user; any further row gets an empty list for each of its categories. The result for
        /// allCategory[i][j] is appended to allActionList[i]. So allActionList needs at least as
        /// many rows as allCategory, and positions line up only if those rows start empty.
        /// </summary>
        public static void BuildUpActions(List<ProbEvent> probableEventList,
            List<List<List<CommonActionItem>>> allActionList,
            List<List<CommonActionItem>> allCategory)
        {
            for (int i = 0; i < allCategory.Count; i++)
            {
                for (int j = 0; j < allCategory[i].Count; j++)
                {
                    List<CommonActionItem> itemsInToolbox = new List<CommonActionItem>();
                    if (i == 0)
                    {
                        itemsInToolbox = GetEventsByAbcCategory(allCategory[i][j], probableEventList);
                    }
                    else if (i == 1)
                    {
                        itemsInToolbox = GetEventsBy123Category(allCategory[i][j], probableEventList);
                    }
                    else if (i == 2)
                    {
                        itemsInToolbox = GetEventsByUserCategory(allCategory[i][j], probableEventList);
                    }
                    allActionList[i].Add(itemsInToolbox);
                }
            }
        }

        /// <summary>
        /// Looks str up by tag in the default list first and returns a new event carrying that
        /// event's doc parameter, route, toggle and auto values. Otherwise str is read as "drug,
        /// type". When the drug code matches a known drug, the tag becomes the drug's enum string,
        /// the event name becomes just the drug code, and the route is kept only if it is one of
        /// the drug's raw admin types. With no comma or an unknown drug, the event holds str
        /// unchanged and empty fields.
        /// </summary>
        public static ProbEvent GetProbableEventFromDefault(string str, List<ProbEvent> probableEventListDefault, List<ProbEvent> probableEventListUser)
        {
            string docParam = "";
            string tag = "";
            string route = "";
            string toggle = "";
            string auto = "";

            foreach (ProbEvent probEvent in probableEventListDefault)
            {
                if (probEvent.getTag() == str)
                {
                    docParam = probEvent.getDocParam();
                    tag = probEvent.getTag();
                    route = probEvent.getRoute();
                    toggle = probEvent.getToggleEvent();
                    auto = probEvent.getAutoEvent();
                    return new ProbEvent(str, "", 0, "", 0, "", 0, docParam, tag, route, toggle, auto, 0);
                }
            }
            // Parts after the second comma are ignored. A string with no comma yields one part and
            // skips drug resolution.
            string[] drugActionArray = str.Split(',');
            string drugCode = "";
            string typeCode = "";
            if (drugActionArray.Length > 1)
            {
                drugCode = drugActionArray[0].Trim();
                typeCode = drugActionArray[1].Trim();

                Drug drug = DrugList.GetDrugFromEnum(drugCode);
                if (drug != null)
                {
                    tag = drug.DrugEnumString;
                    str = drugCode;
                    // The check uses the dictionary values, which are the untranslated admin type
                    // names, not the translated keys.
                    if (drug.AdminTypeList.ContainsValue(typeCode))
                    {
                        route = typeCode;
                    }
                    else
                    {
                        route = "";
                    }
                }
            }
            return new ProbEvent(str, "", 0, "", 0, "", 0, docParam, tag, route, toggle, auto, 0);
        }

        /// <summary>
        /// Returns the position of the first item whose key equals searchStr's key. When none
        /// matches it returns the list count, for example 3 for a three-item list, one past the
        /// last index.
        /// </summary>
        public static int FindCategoryIndex(List<CommonActionItem> selectedList, CommonActionItem searchStr)
        {
            int i = 0;
            foreach (CommonActionItem item in selectedList)
            {
                if (item.Key.Equals(searchStr.Key))
                    return i;
                i++;
            }
            return i;
        }

        public static List<CommonActionItem> DuplicateList(List<CommonActionItem> list)
        {
            List<CommonActionItem> duplication = new List<CommonActionItem>();
            duplication.AddRange(list);
            return duplication;
        }

        public static List<CommonActionItem> ConcatenateList(List<CommonActionItem> list1, List<CommonActionItem> list2)
        {
            List<CommonActionItem> duplication = new List<CommonActionItem>();
            duplication.AddRange(list1);
            duplication.AddRange(list2);
            return duplication;
        }

        /// <summary>
        /// Removes items from the front until the first item with searchStr's key sits at index 0,
        /// then returns the same list, changed in place. If no key matches, the list ends up empty.
        /// Example: a, b, c searched for b leaves b, c.
        /// </summary>
        public static List<CommonActionItem> RemoveAllAboveSelected(List<CommonActionItem> selectedList, CommonActionItem searchStr)
        {
            int i = 0;
            while (i < selectedList.Count)
            {
                if (selectedList[i].Key.Equals(searchStr.Key))
                    break;
                selectedList.RemoveAt(i);
            }
            return selectedList;
        }

        public static void RemoveAllBelowSelected(List<CommonActionItem> selectedList, CommonActionItem searchStr)
        {
            for (int i = 0; i < selectedList.Count; i++)
            {
                if (selectedList[i].Key.Equals(searchStr.Key))
                {
                    selectedList.RemoveAt(selectedList.Count - 1);
                    i--;
                }
            }
        }

        /// <summary>
        /// Removes only the first item with searchStr's key, scanning the inner lists in order. It
        /// returns right after the removal, so the foreach never moves on over the changed list.
        /// </summary>
        public static bool RemoveFromList(List<List<CommonActionItem>> selectedList, CommonActionItem searchStr)
        {
            bool isDuplicated = false;
            for (int j = 0; j < selectedList.Count; j++)
            {
                int index = 0;
                foreach (CommonActionItem item in selectedList[j])
                {
                    if (item.Key.Equals(searchStr.Key))
                    {
                        selectedList[j].RemoveAt(index);
                        return isDuplicated;
                    }
                    index++;
                }
            }
            return isDuplicated;
        }

        /// <summary>
        /// Built once on first read and then cached: 200 dashes used to pad group names.
        /// </summary>
        static string minusString = null;
        public static string MinusString
        {
            get
            {
                if (minusString == null)
                {
                    for (int i = 0; i < 200; i++)
                        minusString += "-";
                }
                return minusString;
            }
        }

        /// <summary>
        /// Only M, X and T have a translated description in angle brackets; every other group gives
        /// an empty string.
        /// </summary>
        public static string groupDescription(string group)
        {
            string message = "";
            if (group == "M")
                message = "< " + Translator.resTranslate("Medicine") + " >";
            else if (group == "X")
                message = "< " + Translator.resTranslate("Transfer") + " >";
            else if (group == "T")
                message = "< " + Translator.resTranslate("Time") + " >";
            return message;
        }


        public static string groupDisplayName(string group)
        {
            string msg = groupDescription(group);
            // The text after the group and its space is always 200 characters: 8 dashes, the
            // description, then 192 minus its length in dashes. An empty description gives 8 + 192
            // dashes. A description longer than 192 characters makes the second Substring throw.
            return group + " " + MinusString.Substring(0,8) + msg + MinusString.Substring(msg.Length + 8);
        }

        /// <summary>
        /// Produces 37 groups in order: '!', '#', the digits 1 to 9, then the letters A to Z. Each
        /// item uses the group character as key and its padded display name as text.
        /// </summary>
        public static List<CommonActionItem> GenerateAvailableGroups()
        {
            Char ch = '!';
            List<CommonActionItem> availableLearnerEventGroupList = new List<CommonActionItem>();
            availableLearnerEventGroupList.Add(new CommonActionItem(ch.ToString(), groupDisplayName(ch.ToString()), true));

            ch = '#';
            availableLearnerEventGroupList.Add(new CommonActionItem(ch.ToString(), groupDisplayName(ch.ToString()), true));

            ch = '1';
            for (int i = 1; i < 10; i++)
            {
                availableLearnerEventGroupList.Add(new CommonActionItem(ch.ToString(), groupDisplayName(ch.ToString()), true)); // 1-9
                ch++;
            }

            ch = 'A';
            // The counter only bounds the loop to 26 passes, since 65 to 90 are the codes of A to
            // Z; ch does the actual stepping.
            for (int i = 65; i < 91; i++)
            {
                string chStr = ch.ToString();
                string msg = groupDescription(chStr);
                // For M, X and T the description is appended once more after the padding, so it
                // shows both inside the line and at its end.
                if(msg.Length > 0)
                    availableLearnerEventGroupList.Add(new CommonActionItem(chStr, groupDisplayName(chStr) + "   " + msg, true));
                else
                    availableLearnerEventGroupList.Add(new CommonActionItem(chStr, groupDisplayName(chStr), true));
                ch++;
            }
            
            return availableLearnerEventGroupList;
        }
    }
}
