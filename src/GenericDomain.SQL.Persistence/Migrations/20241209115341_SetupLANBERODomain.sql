CREATE TABLE [dbo].[FeatureTypes] (
    [Id] int NOT NULL IDENTITY,
    [Name] nvarchar(150) NOT NULL,
    [FeatureTypeName] nvarchar(250) NULL,
    [FeatureStringFormat] nvarchar(250) NULL,
    [FriendlyName] nvarchar(250) NULL,
    CONSTRAINT [PK_FeatureTypes] PRIMARY KEY ([Id])
);
GO


CREATE TABLE [dbo].[OutBoxIntegrationEvents] (
    [Id] uniqueidentifier NOT NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [LastAttemptOn] datetimeoffset(3) NULL,
    [Version] int NOT NULL,
    [EventName] nvarchar(150) NOT NULL,
    [Data] nvarchar(500) NOT NULL,
    [Attempts] int NOT NULL,
    [Completed] bit NOT NULL,
    CONSTRAINT [PK_OutBoxIntegrationEvents] PRIMARY KEY ([Id])
);
GO


CREATE TABLE [dbo].[PaymentConfigBox] (
    [Id] uniqueidentifier NOT NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    [PaymentName] nvarchar(150) NOT NULL,
    [Data] nvarchar(500) NOT NULL,
    CONSTRAINT [PK_PaymentConfigBox] PRIMARY KEY ([Id])
);
GO


CREATE TABLE [dbo].[PaymentGateways] (
    [Id] uniqueidentifier NOT NULL,
    [Name] nvarchar(150) NULL,
    [PaymentGateWayName] nvarchar(100) NULL,
    [Data] nvarchar(600) NULL,
    [Description] nvarchar(350) NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_PaymentGateways] PRIMARY KEY ([Id])
);
GO


CREATE TABLE [dbo].[PermissionType] (
    [Id] int NOT NULL IDENTITY,
    [Name] nvarchar(150) NOT NULL,
    [FriendlyName] nvarchar(150) NULL,
    CONSTRAINT [PK_PermissionType] PRIMARY KEY ([Id])
);
GO


CREATE TABLE [dbo].[Plans] (
    [Id] uniqueidentifier NOT NULL,
    [Name] nvarchar(150) NOT NULL,
    [Description] nvarchar(250) NOT NULL,
    [MonthlyPrice_Amount] decimal(18,2) NOT NULL,
    [MonthlyPrice_Currency] nvarchar(3) NOT NULL,
    [YearlyPrice_Amount] decimal(18,2) NOT NULL,
    [YearlyPrice_Currency] nvarchar(3) NOT NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_Plans] PRIMARY KEY ([Id])
);
GO


CREATE TABLE [dbo].[SiteSettings] (
    [Id] uniqueidentifier NOT NULL,
    [SettingId] nvarchar(250) NULL,
    [Key] nvarchar(250) NULL,
    [Value] nvarchar(350) NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_SiteSettings] PRIMARY KEY ([Id])
);
GO


CREATE TABLE [dbo].[UserGroups] (
    [Id] uniqueidentifier NOT NULL,
    [GroupName] nvarchar(150) NOT NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_UserGroups] PRIMARY KEY ([Id])
);
GO


CREATE TABLE [dbo].[UserOrganisations] (
    [Id] uniqueidentifier NOT NULL,
    [Name] nvarchar(150) NOT NULL,
    [Location_City] nvarchar(max) NULL,
    [Location_Country] nvarchar(max) NULL,
    [WebHookApiKey] nvarchar(400) NULL,
    [ExternalUserId] nvarchar(200) NULL,
    [ParentOrganisationId] uniqueidentifier NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_UserOrganisations] PRIMARY KEY ([Id]),
    CONSTRAINT [FK_UserOrganisations_UserOrganisations_ParentOrganisationId] FOREIGN KEY ([ParentOrganisationId]) REFERENCES [dbo].[UserOrganisations] ([Id])
);
GO


CREATE TABLE [dbo].[UserRole] (
    [Id] int NOT NULL IDENTITY,
    [Name] nvarchar(150) NOT NULL,
    [FriendlyName] nvarchar(250) NULL,
    CONSTRAINT [PK_UserRole] PRIMARY KEY ([Id])
);
GO


CREATE TABLE [dbo].[PaymentOptions] (
    [Id] uniqueidentifier NOT NULL,
    [Name] nvarchar(150) NOT NULL,
    [PaymentType] int NOT NULL,
    [PaymentConfigId] uniqueidentifier NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_PaymentOptions] PRIMARY KEY ([Id]),
    CONSTRAINT [FK_PaymentOptions_PaymentGateways_PaymentConfigId] FOREIGN KEY ([PaymentConfigId]) REFERENCES [dbo].[PaymentGateways] ([Id])
);
GO


CREATE TABLE [dbo].[PlanFeature] (
    [Id] uniqueidentifier NOT NULL,
    [FeatureKey] nvarchar(200) NOT NULL,
    [FeatureValue] nvarchar(100) NOT NULL,
    [PlanId] uniqueidentifier NOT NULL,
    [FeatureTypeId] int NOT NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_PlanFeature] PRIMARY KEY ([Id]),
    CONSTRAINT [FK_PlanFeature_FeatureTypes_FeatureTypeId] FOREIGN KEY ([FeatureTypeId]) REFERENCES [dbo].[FeatureTypes] ([Id]) ON DELETE CASCADE,
    CONSTRAINT [FK_PlanFeature_Plans_PlanId] FOREIGN KEY ([PlanId]) REFERENCES [dbo].[Plans] ([Id]) ON DELETE CASCADE
);
GO


CREATE TABLE [dbo].[UserImportFiles] (
    [Id] uniqueidentifier NOT NULL,
    [FileLocation] nvarchar(500) NOT NULL,
    [OrganisationId] uniqueidentifier NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_UserImportFiles] PRIMARY KEY ([Id]),
    CONSTRAINT [FK_UserImportFiles_UserOrganisations_OrganisationId] FOREIGN KEY ([OrganisationId]) REFERENCES [dbo].[UserOrganisations] ([Id])
);
GO


CREATE TABLE [dbo].[Users] (
    [Id] uniqueidentifier NOT NULL,
    [FirstName] nvarchar(150) NOT NULL,
    [LastName] nvarchar(150) NOT NULL,
    [EmailAddress] nvarchar(150) NOT NULL,
    [OrganisationId] uniqueidentifier NOT NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_Users] PRIMARY KEY ([Id]),
    CONSTRAINT [FK_Users_UserOrganisations_OrganisationId] FOREIGN KEY ([OrganisationId]) REFERENCES [dbo].[UserOrganisations] ([Id]) ON DELETE CASCADE
);
GO


CREATE TABLE [dbo].[RolePermissions] (
    [Id] uniqueidentifier NOT NULL,
    [UserRoleTypeId] int NOT NULL,
    [PermissionTypeId] int NOT NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_RolePermissions] PRIMARY KEY ([Id]),
    CONSTRAINT [FK_RolePermissions_PermissionType_PermissionTypeId] FOREIGN KEY ([PermissionTypeId]) REFERENCES [dbo].[PermissionType] ([Id]),
    CONSTRAINT [FK_RolePermissions_UserRole_UserRoleTypeId] FOREIGN KEY ([UserRoleTypeId]) REFERENCES [dbo].[UserRole] ([Id]) ON DELETE CASCADE
);
GO


CREATE TABLE [dbo].[UserGroupRoleMapping] (
    [Id] uniqueidentifier NOT NULL,
    [RoleId] int NULL,
    [GroupId] uniqueidentifier NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_UserGroupRoleMapping] PRIMARY KEY ([Id]),
    CONSTRAINT [FK_UserGroupRoleMapping_UserGroups_GroupId] FOREIGN KEY ([GroupId]) REFERENCES [dbo].[UserGroups] ([Id]),
    CONSTRAINT [FK_UserGroupRoleMapping_UserRole_RoleId] FOREIGN KEY ([RoleId]) REFERENCES [dbo].[UserRole] ([Id])
);
GO


CREATE TABLE [dbo].[PaymentItemKeyValues] (
    [Id] uniqueidentifier NOT NULL,
    [Key] nvarchar(150) NOT NULL,
    [Value] nvarchar(250) NULL,
    [PaymentItemId] uniqueidentifier NOT NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_PaymentItemKeyValues] PRIMARY KEY ([Id]),
    CONSTRAINT [FK_PaymentItemKeyValues_PaymentOptions_PaymentItemId] FOREIGN KEY ([PaymentItemId]) REFERENCES [dbo].[PaymentOptions] ([Id])
);
GO


CREATE TABLE [dbo].[OrganisationAdmin] (
    [Id] uniqueidentifier NOT NULL,
    [AdminId] uniqueidentifier NOT NULL,
    [OrganisationId] uniqueidentifier NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_OrganisationAdmin] PRIMARY KEY ([Id]),
    CONSTRAINT [FK_OrganisationAdmin_UserOrganisations_OrganisationId] FOREIGN KEY ([OrganisationId]) REFERENCES [dbo].[UserOrganisations] ([Id]),
    CONSTRAINT [FK_OrganisationAdmin_Users_AdminId] FOREIGN KEY ([AdminId]) REFERENCES [dbo].[Users] ([Id])
);
GO


CREATE TABLE [dbo].[ResetTokens] (
    [Id] uniqueidentifier NOT NULL,
    [ResetCode] nvarchar(150) NOT NULL,
    [ExpiresOn] datetimeoffset(3) NOT NULL,
    [UserId] uniqueidentifier NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_ResetTokens] PRIMARY KEY ([Id]),
    CONSTRAINT [FK_ResetTokens_Users_UserId] FOREIGN KEY ([UserId]) REFERENCES [dbo].[Users] ([Id])
);
GO


CREATE TABLE [dbo].[UserAccount] (
    [Id] uniqueidentifier NOT NULL,
    [ActivationCode] nvarchar(150) NOT NULL,
    [OTPCode] nvarchar(8) NULL,
    [AccountActivatedOn] datetimeoffset(3) NULL,
    [EmailNotifiedOn] datetimeoffset(3) NULL,
    [LastLoginOn] datetimeoffset(3) NULL,
    [Password] nvarchar(250) NOT NULL,
    [PasswordSalt] nvarchar(150) NULL,
    [UserId] uniqueidentifier NOT NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_UserAccount] PRIMARY KEY ([Id]),
    CONSTRAINT [FK_UserAccount_Users_UserId] FOREIGN KEY ([UserId]) REFERENCES [dbo].[Users] ([Id]) ON DELETE CASCADE
);
GO


CREATE TABLE [dbo].[UserGroupMapping] (
    [Id] uniqueidentifier NOT NULL,
    [GroupId] uniqueidentifier NULL,
    [UserId] uniqueidentifier NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_UserGroupMapping] PRIMARY KEY ([Id]),
    CONSTRAINT [FK_UserGroupMapping_UserGroups_GroupId] FOREIGN KEY ([GroupId]) REFERENCES [dbo].[UserGroups] ([Id]),
    CONSTRAINT [FK_UserGroupMapping_Users_UserId] FOREIGN KEY ([UserId]) REFERENCES [dbo].[Users] ([Id])
);
GO


CREATE TABLE [dbo].[UserRoleMapping] (
    [Id] uniqueidentifier NOT NULL,
    [RoleId] int NOT NULL,
    [UserId] uniqueidentifier NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_UserRoleMapping] PRIMARY KEY ([Id]),
    CONSTRAINT [FK_UserRoleMapping_UserRole_RoleId] FOREIGN KEY ([RoleId]) REFERENCES [dbo].[UserRole] ([Id]) ON DELETE CASCADE,
    CONSTRAINT [FK_UserRoleMapping_Users_UserId] FOREIGN KEY ([UserId]) REFERENCES [dbo].[Users] ([Id]) ON DELETE CASCADE
);
GO


CREATE TABLE [dbo].[Invoices] (
    [Id] uniqueidentifier NOT NULL,
    [InvoiceDescription] nvarchar(300) NOT NULL,
    [Charge_Amount] decimal(18,2) NOT NULL,
    [Charge_Currency] nvarchar(3) NOT NULL,
    [StartDate] datetimeoffset(3) NOT NULL,
    [EndDate] datetimeoffset(3) NULL,
    [InvoiceDate] datetimeoffset(3) NOT NULL,
    [BillingCycleStart] datetimeoffset(3) NOT NULL,
    [BillingCycleEnd] datetimeoffset(3) NOT NULL,
    [DueOn] datetimeoffset(3) NOT NULL,
    [PaidOn] datetimeoffset(3) NULL,
    [PlanHistoryId] uniqueidentifier NOT NULL,
    [OrganisationId] uniqueidentifier NOT NULL,
    [SubscriptionId] uniqueidentifier NOT NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_Invoices] PRIMARY KEY ([Id]),
    CONSTRAINT [FK_Invoices_UserOrganisations_OrganisationId] FOREIGN KEY ([OrganisationId]) REFERENCES [dbo].[UserOrganisations] ([Id]) ON DELETE CASCADE
);
GO


CREATE TABLE [dbo].[Payments] (
    [Id] uniqueidentifier NOT NULL,
    [Charge_Amount] decimal(18,2) NOT NULL,
    [Charge_Currency] nvarchar(3) NOT NULL,
    [PaymentRef] nvarchar(250) NOT NULL,
    [PaymentDate] datetimeoffset(3) NOT NULL,
    [SubscriptionId] uniqueidentifier NULL,
    [PlanId] uniqueidentifier NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_Payments] PRIMARY KEY ([Id]),
    CONSTRAINT [FK_Payments_Plans_PlanId] FOREIGN KEY ([PlanId]) REFERENCES [dbo].[Plans] ([Id])
);
GO


CREATE TABLE [dbo].[PlanHistory] (
    [Id] uniqueidentifier NOT NULL,
    [StartDate] datetimeoffset(3) NOT NULL,
    [EndDate] datetimeoffset(3) NULL,
    [BillingCycle] int NOT NULL,
    [Money_Amount] decimal(18,2) NOT NULL,
    [Money_Currency] nvarchar(3) NOT NULL,
    [PlanId] uniqueidentifier NOT NULL,
    [SubscriptionId] uniqueidentifier NOT NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_PlanHistory] PRIMARY KEY ([Id]),
    CONSTRAINT [FK_PlanHistory_Plans_PlanId] FOREIGN KEY ([PlanId]) REFERENCES [dbo].[Plans] ([Id]) ON DELETE CASCADE
);
GO


CREATE TABLE [dbo].[Subscriptions] (
    [Id] uniqueidentifier NOT NULL,
    [PaymentRef] nvarchar(350) NULL,
    [PaymentMode] nvarchar(30) NULL,
    [NextBillingDate] datetimeoffset(3) NULL,
    [StartDate] datetimeoffset(3) NOT NULL,
    [EndDate] datetimeoffset(3) NULL,
    [UnSubscribedOn] datetimeoffset(3) NULL,
    [TrialStartDate] datetimeoffset(3) NULL,
    [TrialEndDate] datetimeoffset(3) NULL,
    [BillingCycle] int NOT NULL,
    [Status] int NOT NULL,
    [PlanId] uniqueidentifier NOT NULL,
    [OrganisationId] uniqueidentifier NULL,
    [CurrentPlanHistoryId] uniqueidentifier NULL,
    [CreatedOn] datetimeoffset(3) NOT NULL,
    [LastModifiedOn] datetimeoffset(3) NOT NULL,
    [Version] int NOT NULL,
    CONSTRAINT [PK_Subscriptions] PRIMARY KEY ([Id]),
    CONSTRAINT [FK_Subscriptions_PlanHistory_CurrentPlanHistoryId] FOREIGN KEY ([CurrentPlanHistoryId]) REFERENCES [dbo].[PlanHistory] ([Id]) ON DELETE NO ACTION,
    CONSTRAINT [FK_Subscriptions_Plans_PlanId] FOREIGN KEY ([PlanId]) REFERENCES [dbo].[Plans] ([Id]) ON DELETE CASCADE,
    CONSTRAINT [FK_Subscriptions_UserOrganisations_OrganisationId] FOREIGN KEY ([OrganisationId]) REFERENCES [dbo].[UserOrganisations] ([Id])
);
GO


CREATE UNIQUE INDEX [IX_FeatureTypes_Name] ON [dbo].[FeatureTypes] ([Name]);
GO


CREATE INDEX [IX_Invoices_OrganisationId] ON [dbo].[Invoices] ([OrganisationId]);
GO


CREATE INDEX [IX_Invoices_PlanHistoryId] ON [dbo].[Invoices] ([PlanHistoryId]);
GO


CREATE INDEX [IX_Invoices_SubscriptionId] ON [dbo].[Invoices] ([SubscriptionId]);
GO


CREATE UNIQUE INDEX [IX_OrganisationAdmin_AdminId] ON [dbo].[OrganisationAdmin] ([AdminId]);
GO


CREATE INDEX [IX_OrganisationAdmin_OrganisationId] ON [dbo].[OrganisationAdmin] ([OrganisationId]);
GO


CREATE INDEX [IX_OutBoxIntegrationEvents_Attempts] ON [dbo].[OutBoxIntegrationEvents] ([Attempts]);
GO


CREATE INDEX [IX_OutBoxIntegrationEvents_Attempts_Completed] ON [dbo].[OutBoxIntegrationEvents] ([Attempts], [Completed]);
GO


CREATE INDEX [IX_OutBoxIntegrationEvents_Completed] ON [dbo].[OutBoxIntegrationEvents] ([Completed]);
GO


CREATE INDEX [IX_OutBoxIntegrationEvents_LastAttemptOn] ON [dbo].[OutBoxIntegrationEvents] ([LastAttemptOn]);
GO


CREATE INDEX [IX_PaymentGateways_Name] ON [dbo].[PaymentGateways] ([Name]);
GO


CREATE INDEX [IX_PaymentGateways_PaymentGateWayName] ON [dbo].[PaymentGateways] ([PaymentGateWayName]);
GO


CREATE INDEX [IX_PaymentItemKeyValues_PaymentItemId] ON [dbo].[PaymentItemKeyValues] ([PaymentItemId]);
GO


CREATE INDEX [IX_PaymentOptions_PaymentConfigId] ON [dbo].[PaymentOptions] ([PaymentConfigId]);
GO


CREATE UNIQUE INDEX [IX_Payments_PaymentRef] ON [dbo].[Payments] ([PaymentRef]);
GO


CREATE INDEX [IX_Payments_PlanId] ON [dbo].[Payments] ([PlanId]);
GO


CREATE INDEX [IX_Payments_SubscriptionId] ON [dbo].[Payments] ([SubscriptionId]);
GO


CREATE UNIQUE INDEX [IX_PermissionType_Name] ON [dbo].[PermissionType] ([Name]);
GO


CREATE INDEX [IX_PlanFeature_FeatureTypeId] ON [dbo].[PlanFeature] ([FeatureTypeId]);
GO


CREATE UNIQUE INDEX [IX_PlanFeature_PlanId_FeatureTypeId_FeatureKey] ON [dbo].[PlanFeature] ([PlanId], [FeatureTypeId], [FeatureKey]);
GO


CREATE INDEX [IX_PlanHistory_PlanId] ON [dbo].[PlanHistory] ([PlanId]);
GO


CREATE INDEX [IX_PlanHistory_SubscriptionId] ON [dbo].[PlanHistory] ([SubscriptionId]);
GO


CREATE UNIQUE INDEX [IX_Plans_Name] ON [dbo].[Plans] ([Name]);
GO


CREATE INDEX [IX_ResetTokens_ResetCode] ON [dbo].[ResetTokens] ([ResetCode]);
GO


CREATE INDEX [IX_ResetTokens_UserId] ON [dbo].[ResetTokens] ([UserId]);
GO


CREATE INDEX [IX_RolePermissions_PermissionTypeId] ON [dbo].[RolePermissions] ([PermissionTypeId]);
GO


CREATE INDEX [IX_RolePermissions_UserRoleTypeId] ON [dbo].[RolePermissions] ([UserRoleTypeId]);
GO


CREATE UNIQUE INDEX [IX_Subscriptions_CurrentPlanHistoryId] ON [dbo].[Subscriptions] ([CurrentPlanHistoryId]) WHERE [CurrentPlanHistoryId] IS NOT NULL;
GO


CREATE UNIQUE INDEX [IX_Subscriptions_OrganisationId] ON [dbo].[Subscriptions] ([OrganisationId]) WHERE [OrganisationId] IS NOT NULL;
GO


CREATE INDEX [IX_Subscriptions_PlanId] ON [dbo].[Subscriptions] ([PlanId]);
GO


CREATE UNIQUE INDEX [IX_UserAccount_ActivationCode] ON [dbo].[UserAccount] ([ActivationCode]);
GO


CREATE INDEX [IX_UserAccount_OTPCode] ON [dbo].[UserAccount] ([OTPCode]);
GO


CREATE UNIQUE INDEX [IX_UserAccount_UserId] ON [dbo].[UserAccount] ([UserId]);
GO


CREATE UNIQUE INDEX [IX_UserGroupMapping_GroupId_UserId] ON [dbo].[UserGroupMapping] ([GroupId], [UserId]) WHERE [GroupId] IS NOT NULL AND [UserId] IS NOT NULL;
GO


CREATE INDEX [IX_UserGroupMapping_UserId] ON [dbo].[UserGroupMapping] ([UserId]);
GO


CREATE INDEX [IX_UserGroupRoleMapping_GroupId] ON [dbo].[UserGroupRoleMapping] ([GroupId]);
GO


CREATE UNIQUE INDEX [IX_UserGroupRoleMapping_RoleId_GroupId] ON [dbo].[UserGroupRoleMapping] ([RoleId], [GroupId]) WHERE [RoleId] IS NOT NULL AND [GroupId] IS NOT NULL;
GO


CREATE INDEX [IX_UserImportFiles_OrganisationId] ON [dbo].[UserImportFiles] ([OrganisationId]);
GO


CREATE INDEX [IX_UserOrganisations_ExternalUserId] ON [dbo].[UserOrganisations] ([ExternalUserId]);
GO


CREATE INDEX [IX_UserOrganisations_ExternalUserId_ParentOrganisationId] ON [dbo].[UserOrganisations] ([ExternalUserId], [ParentOrganisationId]);
GO


CREATE INDEX [IX_UserOrganisations_ParentOrganisationId] ON [dbo].[UserOrganisations] ([ParentOrganisationId]);
GO


CREATE INDEX [IX_UserOrganisations_WebHookApiKey] ON [dbo].[UserOrganisations] ([WebHookApiKey]);
GO


CREATE UNIQUE INDEX [IX_UserRole_Name] ON [dbo].[UserRole] ([Name]);
GO


CREATE UNIQUE INDEX [IX_UserRoleMapping_RoleId_UserId] ON [dbo].[UserRoleMapping] ([RoleId], [UserId]) WHERE [UserId] IS NOT NULL;
GO


CREATE INDEX [IX_UserRoleMapping_UserId] ON [dbo].[UserRoleMapping] ([UserId]);
GO


CREATE UNIQUE INDEX [IX_Users_EmailAddress] ON [dbo].[Users] ([EmailAddress]);
GO


CREATE INDEX [IX_Users_FirstName] ON [dbo].[Users] ([FirstName]);
GO


CREATE INDEX [IX_Users_FirstName_LastName] ON [dbo].[Users] ([FirstName], [LastName]);
GO


CREATE INDEX [IX_Users_LastName] ON [dbo].[Users] ([LastName]);
GO


CREATE INDEX [IX_Users_OrganisationId] ON [dbo].[Users] ([OrganisationId]);
GO


ALTER TABLE [dbo].[Invoices] ADD CONSTRAINT [FK_Invoices_PlanHistory_PlanHistoryId] FOREIGN KEY ([PlanHistoryId]) REFERENCES [dbo].[PlanHistory] ([Id]) ON DELETE CASCADE;
GO


ALTER TABLE [dbo].[Invoices] ADD CONSTRAINT [FK_Invoices_Subscriptions_SubscriptionId] FOREIGN KEY ([SubscriptionId]) REFERENCES [dbo].[Subscriptions] ([Id]);
GO


ALTER TABLE [dbo].[Payments] ADD CONSTRAINT [FK_Payments_Subscriptions_SubscriptionId] FOREIGN KEY ([SubscriptionId]) REFERENCES [dbo].[Subscriptions] ([Id]);
GO


ALTER TABLE [dbo].[PlanHistory] ADD CONSTRAINT [FK_PlanHistory_Subscriptions_SubscriptionId] FOREIGN KEY ([SubscriptionId]) REFERENCES [dbo].[Subscriptions] ([Id]);
GO


