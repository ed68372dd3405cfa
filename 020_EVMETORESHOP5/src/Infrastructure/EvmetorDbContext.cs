using System.Data.Entity;

namespace EVMETOR.ESHOP5.Infrastructure
{
    //Database Access Layer
    public class EvmetorDbContext : DbContext
    {
        public EvmetorDbContext() { }
        /// <summary>
        /// Only this constructor turns off automatic change detection; the parameterless one keeps
        /// it on.
        /// </summary>
        public EvmetorDbContext(string nameOrConnectionString) : base(nameOrConnectionString)
        {
            base.Configuration.AutoDetectChangesEnabled = false;
        }
		     }
}
