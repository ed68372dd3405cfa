using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Linq;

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

        /// <summary>
        /// Entity types marked [NotMapped] (those that only let the DbSets compile) stay out of the model.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Ignore(GetType().Assembly.GetTypes().Where(t => t.IsDefined(typeof(NotMappedAttribute), false)));
        }
		     }
}
