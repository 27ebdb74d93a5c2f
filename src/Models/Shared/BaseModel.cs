using System.Collections.Generic;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// What the layout shows of every page: its title and breadcrumbs (HTML strings).
    /// </summary>
    public class BaseModel
    {
        public string Title { get; set; }

        public List<string> BredCrums { get; set; }
    }
}
