using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace GenericDomain.SQL.Persistence.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(global::SQL.Persistence.DbContextBase))]
    [Migration("20241209115341_SetupLANBERODomain")]
    public partial class SetupLANBERODomain : Migration
    {
    }
}
