/*
 * Starts the example host against a fresh SQLite file in the temp folder. For each of the eight
 * kinds it stores two blank records through the DbContext and checks three things: the custom
 * repository interface resolves to the expected concrete class, the generic IRepository resolves
 * to that same class, and the repository reads back exactly the stored ids. The database file is
 * removed in finally, even when an assertion fails.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Xunit;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentCategorys;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentNames;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentSources;
using Zalvotia.Ics.EquipmentManagement.BaseInfo.EquipmentUseParts;
using Zalvotia.Ics.EquipmentManagement.EntityFrameworkCore;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentInfos;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentInOutRecords;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentRepairRecords;
using Zalvotia.Ics.EquipmentManagement.EquipmentManage.EquipmentTestRecords;
using Zalvotia.Ics.EquipmentManagement.Example;

namespace Zalvotia.Ics.EquipmentManagement.Tests;

public class EquipmentManagementEntityFrameworkCoreModuleTests
{
    [Fact]
    public async Task Each_kind_is_stored_and_read_back_through_its_own_repository()
    {
        // The Guid in the name keeps repeated or parallel runs from sharing a file; the N format
        // writes 32 hex digits without hyphens.
        var databaseFile = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid():N}.db");
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?>
            {
                ["ConnectionStrings:EquipmentManagement"] = $"Data Source={databaseFile};Pooling=false",
                ["Abp:Telemetry:IsEnabled"] = "false"
            })
            .Build();

        try
        {
            using var application = await AbpApplicationFactory.CreateAsync<EquipmentManagementExampleModule>(options =>
            {
                // Swaps the host's IConfiguration for this in-memory one, so no settings file is
                // read.
                options.Services.ReplaceConfiguration(configuration);
            });
            await application.InitializeAsync();

            using var scope = application.ServiceProvider.CreateScope();
            var dbContext = scope.ServiceProvider.GetRequiredService<EquipmentManagementDbContext>();
            // The file is new, so every table starts empty; that is what lets the exact id
            // comparison below hold.
            await dbContext.Database.EnsureCreatedAsync();

            async Task CheckAsync<TEntity, TRepositoryInterface, TRepository>(DbSet<TEntity> records)
                where TEntity : Entity<Guid>, new()
                where TRepositoryInterface : IRepository<TEntity, Guid>
            {
                // Two records check that more than one row comes back and that the two get
                // distinct keys when tracked.
                var stored = new[] { new TEntity(), new TEntity() };
                records.AddRange(stored);
                // Saved before querying, because the repository reads the database rather than
                // this context's change tracker.
                await dbContext.SaveChangesAsync();

                var repository = scope.ServiceProvider.GetRequiredService<TRepositoryInterface>();
                // IsType demands the exact class; a subclass would fail.
                Assert.IsType<TRepository>(repository);
                // The generic repository interface must resolve to the same custom class, not a
                // default generic repository.
                Assert.IsType<TRepository>(scope.ServiceProvider.GetRequiredService<IRepository<TEntity, Guid>>());
                // Both sides are sorted because the query has no ORDER BY, so row order is not
                // fixed; Assert.Equal then compares the two sequences element by element.
                Assert.Equal(
                    stored.Select(r => r.Id).OrderBy(id => id),
                    (await repository.WithDetailsAsync()).Select(r => r.Id).OrderBy(id => id));
            }

            await CheckAsync<EquipmentCategory, IEquipmentCategoryRepository, EquipmentCategoryRepository>(dbContext.EquipmentCategories);
            await CheckAsync<EquipmentName, IEquipmentNameRepository, EquipmentNameRepository>(dbContext.EquipmentNames);
            await CheckAsync<EquipmentSource, IEquipmentSourceRepository, EquipmentSourceRepository>(dbContext.EquipmentSources);
            await CheckAsync<EquipmentUsePart, IEquipmentUsePartRepository, EquipmentUsePartRepository>(dbContext.EquipmentUseParts);
            await CheckAsync<EquipmentInfo, IEquipmentInfoRepository, EquipmentInfoRepository>(dbContext.EquipmentInfos);
            await CheckAsync<EquipmentRepairRecord, IEquipmentRepairRecordRepository, EquipmentRepairRecordRepository>(dbContext.EquipmentRepairRecords);
            await CheckAsync<EquipmentTestRecord, IEquipmentTestRecordRepository, EquipmentTestRecordRepository>(dbContext.EquipmentTestRecords);
            await CheckAsync<EquipmentInOutRecord, IEquipmentInOutRecordRepository, EquipmentInOutRecordRepository>(dbContext.EquipmentInOutRecords);

            // The scope and the application are disposed when the try block ends, before finally
            // deletes the file.
            await application.ShutdownAsync();
        }
        finally
        {
            // File.Delete does not throw when the file is missing, for example if startup failed
            // before the database was created.
            File.Delete(databaseFile);
        }
    }
}
