// Stand-in for the parts of ABP's Volo.Abp.Data, Volo.Abp.Ddd.Domain and Volo.Abp.EntityFrameworkCore
// packages that this module calls; no package registry here serves them. EF Core does the data work,
// and Volo.Abp.Core's conventional registration registers the classes.
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Options;
using Volo.Abp.Data;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace Volo.Abp.Data
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class ConnectionStringNameAttribute : Attribute
    {
        public string Name { get; }

        public ConnectionStringNameAttribute(string name)
        {
            Name = name;
        }
    }
}

namespace Volo.Abp.Domain.Entities
{
    public abstract class Entity<TKey>
    {
        /// <summary>
        /// ABP's Entity&lt;TKey&gt; also implements IEntity&lt;TKey&gt; and adds key-based equality
        /// helpers and a ToString override; this one holds only the Id.
        /// </summary>
        public virtual TKey Id { get; protected set; } = default!;
    }
}

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity, TKey>
        where TEntity : class
    {
        /// <summary>
        /// ABP's repository interfaces also declare insert, update, delete, get and list methods;
        /// only this query method exists here.
        /// </summary>
        Task<IQueryable<TEntity>> WithDetailsAsync();
    }
}

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore
{
    public abstract class EfCoreRepository<TDbContext, TEntity, TKey> : IRepository<TEntity, TKey>, ITransientDependency
        where TDbContext : IEfCoreDbContext
        where TEntity : class
    {
        private readonly IDbContextProvider<TDbContext> _dbContextProvider;

        protected EfCoreRepository(IDbContextProvider<TDbContext> dbContextProvider)
        {
            _dbContextProvider = dbContextProvider;
        }

        protected virtual async Task<IQueryable<TEntity>> GetQueryableAsync()
        {
            return (await _dbContextProvider.GetDbContextAsync()).Set<TEntity>();
        }

        public virtual Task<IQueryable<TEntity>> WithDetailsAsync()
        {
            // Returns the bare set, whereas ABP's version first applies any default include
            // function configured for the entity.
            return GetQueryableAsync();
        }
    }
}

namespace Volo.Abp.EntityFrameworkCore
{
    public interface IEfCoreDbContext
    {
        DbSet<TEntity> Set<TEntity>() where TEntity : class;
    }

    public abstract class AbpDbContext<TDbContext> : DbContext, IEfCoreDbContext, ITransientDependency
        where TDbContext : DbContext
    {
        protected AbpDbContext(DbContextOptions<TDbContext> options)
            : base(options)
        {
        }
    }

    public interface IDbContextProvider<TDbContext>
        where TDbContext : IEfCoreDbContext
    {
        Task<TDbContext> GetDbContextAsync();
    }

    /// <summary>
    /// Hands every repository of one service scope the same context.
    /// </summary>
    public class ScopedDbContextProvider<TDbContext> : IDbContextProvider<TDbContext>
        where TDbContext : IEfCoreDbContext
    {
        private readonly IServiceProvider _serviceProvider;
        private TDbContext? _dbContext;

        public ScopedDbContextProvider(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        public Task<TDbContext> GetDbContextAsync()
        {
            // Caches one context per service scope and ignores units of work, whereas ABP's
            // provider takes the context from the current unit of work and throws outside one.
            _dbContext ??= _serviceProvider.GetRequiredService<TDbContext>();
            return Task.FromResult(_dbContext);
        }
    }

    public class AbpDbContextConfigurationContext
    {
        public string? ConnectionString { get; }

        public DbContextOptionsBuilder DbContextOptions { get; }

        public AbpDbContextConfigurationContext(string? connectionString, DbContextOptionsBuilder dbContextOptions)
        {
            ConnectionString = connectionString;
            DbContextOptions = dbContextOptions;
        }
    }

    public class AbpDbContextOptions
    {
        internal Action<AbpDbContextConfigurationContext>? ConfigureAction { get; private set; }

        public void Configure(Action<AbpDbContextConfigurationContext> action)
        {
            ConfigureAction = action;
        }
    }

    public interface IAbpDbContextRegistrationOptionsBuilder
    {
        void AddRepository<TEntity, TRepository>();
    }

    public class AbpDbContextRegistrationOptions : IAbpDbContextRegistrationOptionsBuilder
    {
        private readonly IServiceCollection _services;

        public AbpDbContextRegistrationOptions(IServiceCollection services)
        {
            _services = services;
        }

        public void AddRepository<TEntity, TRepository>()
        {
            var repositoryInterface = typeof(TRepository).GetInterfaces().Single(i =>
                i.IsGenericType &&
                i.GetGenericTypeDefinition() == typeof(IRepository<,>) &&
                i.GenericTypeArguments[0] == typeof(TEntity));

            _services.Replace(ServiceDescriptor.Transient(repositoryInterface, typeof(TRepository)));
        }
    }

    public class AbpEntityFrameworkCoreModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.TryAddScoped(typeof(IDbContextProvider<>), typeof(ScopedDbContextProvider<>));
        }
    }
}

namespace Volo.Abp.EntityFrameworkCore.Modeling
{
    public class AbpModelBuilderConfigurationOptions
    {
        public string TablePrefix { get; set; }

        public string? Schema { get; set; }

        public AbpModelBuilderConfigurationOptions(string tablePrefix = "", string? schema = null)
        {
            TablePrefix = tablePrefix;
            Schema = schema;
        }
    }

    public static class AbpEntityTypeBuilderExtensions
    {
        /// <summary>
        /// Does nothing here, whereas ABP's version maps the auditing, soft-delete, concurrency and
        /// extra-property columns for the interfaces an entity implements.
        /// </summary>
        public static void ConfigureByConvention(this EntityTypeBuilder b)
        {
            // The stand-in's Entity<TKey> carries only Id, which EF Core maps by itself.
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpEfCoreServiceCollectionExtensions
    {
        public static IServiceCollection AddAbpDbContext<TDbContext>(
            this IServiceCollection services,
            Action<IAbpDbContextRegistrationOptionsBuilder>? optionsBuilder = null)
            where TDbContext : DbContext
        {
            services.TryAddTransient(serviceProvider =>
            {
                var name = typeof(TDbContext).GetCustomAttribute<ConnectionStringNameAttribute>()?.Name ?? "Default";
                var configuration = serviceProvider.GetRequiredService<IConfiguration>();
                var builder = new DbContextOptionsBuilder<TDbContext>();
                var context = new AbpDbContextConfigurationContext(
                    configuration.GetConnectionString(name) ?? configuration.GetConnectionString("Default"),
                    builder);

                serviceProvider.GetRequiredService<IOptions<AbpDbContextOptions>>().Value.ConfigureAction?.Invoke(context);
                return builder.Options;
            });

            optionsBuilder?.Invoke(new AbpDbContextRegistrationOptions(services));
            return services;
        }
    }
}
