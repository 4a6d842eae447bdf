namespace SapsCommonResources.DataModels
{
    /// <summary>
    /// A probable (learner) event: its name, its place in the ABC, 123 and User lists (category and order),
    /// the document parameter it sets, its tag and route, and the events it toggles and starts.
    /// The fields are those of the simulator's NetRpcLib.ProbableEvent.
    /// </summary>
    public class ProbEvent
    {
        private string eventName;
        private string abcCategory;
        private int abcOrderId;
        private string one23Category;
        private int one23OrderId;
        private string userCategory;
        private int userOrderId;
        private string docParam;
        private string tag;
        private string route;
        private string toggleEvent;
        private string autoEvent;
        private int nrDone;

        public ProbEvent(string eventName, string abcCategory, int abcOrderId, string one23Category, int one23OrderId,
            string userCategory, int userOrderId, string docParam, string tag, string route, string toggleEvent,
            string autoEvent, int nrDone)
        {
            this.eventName = eventName;
            this.abcCategory = abcCategory;
            this.abcOrderId = abcOrderId;
            this.one23Category = one23Category;
            this.one23OrderId = one23OrderId;
            this.userCategory = userCategory;
            this.userOrderId = userOrderId;
            this.docParam = docParam;
            this.tag = tag;
            this.route = route;
            this.toggleEvent = toggleEvent;
            this.autoEvent = autoEvent;
            this.nrDone = nrDone;
        }

        /// <summary>false when the tag is neither a default event, a custom event nor a drug with a route</summary>
        public bool HasValidTag { get; set; } = true;

        public string getName() { return eventName; }

        /// <summary>The tag; a drug event's tag is followed by its route ("EPINEPHRINE, BOLUS"), as the lists key it</summary>
        public string getTag() { return string.IsNullOrEmpty(route) ? tag : tag + ", " + route; }

        public string getRoute() { return route; }
        public string getDocParam() { return docParam; }
        public string getToggleEvent() { return toggleEvent; }
        public string getAutoEvent() { return autoEvent; }

        public string getABCCategory() { return abcCategory; }
        public int getABCOrder() { return abcOrderId; }
        public void setABCOrder(int order) { abcOrderId = order; }

        public string getOne23Category() { return one23Category; }
        public int getOne23Order() { return one23OrderId; }
        public void setOne23Order(int order) { one23OrderId = order; }

        public string getUserCategory() { return userCategory; }
        public int getUserOrder() { return userOrderId; }
        public void setUserOrder(int order) { userOrderId = order; }
    }
}
