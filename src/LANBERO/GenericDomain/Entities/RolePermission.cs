/*
 * Joins a UserRole and a PermissionType by their int keys; ModelTests expects a PermissionType
 * that a RolePermission still references to be undeletable.
 */
using LANBERO.Domain.Common;
using LANBERO.Shared.Enums;

namespace LANBERO.GenericDomain.Entities;

public class RolePermission : DomainEntity
{
    public int UserRoleTypeId { get; set; }
    public UserRole? UserRoleType { get; set; }
    public int PermissionTypeId { get; set; }
    public PermissionType? PermissionType { get; set; }
}
