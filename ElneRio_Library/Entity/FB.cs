/*
 * Carries the Name, Fbid and Email values that ValrovanDao.AddFb writes to the FB table.
 */
namespace ElneRio_Library.Entity
{
    public class FB
    {
        public string Name { get; set; }
        public string Fbid { get; set; }
        public string Email { get; set; }
    }
}
