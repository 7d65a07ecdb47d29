namespace AudioConsole.BusinessLogic.Concepts.ZenrefenTest
{
    /// <summary>
    /// The word of a ZENREFEN screen that the patient has to find. A new item (ID -1) stands for
    /// "no answer".
    /// </summary>
    public class ZenrefenTestItem : ZenrefenGenericWord
    {
        public ZenrefenTestItem() : base()
        {
            this.ID = -1;
            this.Text = "";
            this.Image = null;
            this.Position = -1;
            this.Visible = true;
        }

        public ZenrefenTestItem(int id, string text, short position) : this()
        {
            this.ID = id;
            this.Text = text;
            this.Position = position;
        }
    }
}
