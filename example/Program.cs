/*
 * Starts the example host and creates the SQLite schema. Then, inside one DI scope, it goes
 * through the eight entity kinds: for each it adds one blank record through the DbContext, saves
 * it, and counts the rows back through that kind's repository interface. Each result is printed
 * with the interface name, the implementation type it resolved to, the count and the table name.
 * EnsureCreatedAsync has to run before any insert, because the tables may not exist yet.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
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

using var application = await AbpApplicationFactory.CreateAsync<EquipmentManagementExampleModule>(options =>
{
    // Configuration files are looked up next to the built program rather than in the current
    // working directory.
    options.Configuration.BasePath = AppContext.BaseDirectory;
});
await application.InitializeAsync();

using (var scope = application.ServiceProvider.CreateScope())
{
    var dbContext = scope.ServiceProvider.GetRequiredService<EquipmentManagementDbContext>();
    // This creates the tables from the model only when the database doesn't exist. An existing
    // file is left as it is, so rows from earlier runs stay, and the printed counts grow by one
    // per run.
    await dbContext.Database.EnsureCreatedAsync();

    // new() is needed because a blank entity is created. The entity's Id starts at its default
    // Guid.
    async Task ShowAsync<TEntity, TRepository>(DbSet<TEntity> records)
        where TEntity : Entity<Guid>, new()
        where TRepository : IRepository<TEntity, Guid>
    {
        records.Add(new TEntity());
        // The save has to come first: the repository's LINQ query reads the database, not this
        // context's change tracker, so an unsaved entity would not be counted.
        await dbContext.SaveChangesAsync();

        var repository = scope.ServiceProvider.GetRequiredService<TRepository>();
        // Count() runs synchronously against the IQueryable. On a fresh database each kind prints
        // 1.
        var count = (await repository.WithDetailsAsync()).Count();
        var table = dbContext.Model.FindEntityType(typeof(TEntity))!.GetTableName();
        // On a fresh database with the default prefix, a line reads, for example:
        // IEquipmentInfoRepository -> EquipmentInfoRepository: 1 records in EqEquipmentInfos.
        Console.WriteLine($"{typeof(TRepository).Name} -> {repository.GetType().Name}: {count} records in {table}");
    }

    // Each call handles its own kind and its own table, so the calls don't depend on each other's
    // order.
    await ShowAsync<EquipmentCategory, IEquipmentCategoryRepository>(dbContext.EquipmentCategories);
    await ShowAsync<EquipmentName, IEquipmentNameRepository>(dbContext.EquipmentNames);
    await ShowAsync<EquipmentSource, IEquipmentSourceRepository>(dbContext.EquipmentSources);
    await ShowAsync<EquipmentUsePart, IEquipmentUsePartRepository>(dbContext.EquipmentUseParts);
    await ShowAsync<EquipmentInfo, IEquipmentInfoRepository>(dbContext.EquipmentInfos);
    await ShowAsync<EquipmentRepairRecord, IEquipmentRepairRecordRepository>(dbContext.EquipmentRepairRecords);
    await ShowAsync<EquipmentTestRecord, IEquipmentTestRecordRepository>(dbContext.EquipmentTestRecords);
    await ShowAsync<EquipmentInOutRecord, IEquipmentInOutRecordRepository>(dbContext.EquipmentInOutRecords);
}

// Module shutdown runs here; the using declaration disposes the application afterwards.
await application.ShutdownAsync();
