/*
 * Entity Framework context exposing the timesheet table through the connection string named
 * EntityFrameworkBlogEntities, which must exist in config; Code First model building throws, so
 * that connection must supply the model.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace EntitySampleSumming
{
    public class EntityFrameworkBlogEntities : DbContext
    {
        public EntityFrameworkBlogEntities()
            : base("name=EntityFrameworkBlogEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<EmployeeTimeSheet> EmployeeTimeSheets { get; set; }
    }
}
