-- Tables of the data layer, for SQL Server (and its stand-in): the names that the entities' lite
-- mappings and the library's SQL use.
create table Set_Entity (
    EntityId uniqueidentifier not null primary key,
    EntityName nvarchar(100) null,
    TableName nvarchar(100) null,
    ListPage nvarchar(200) null,
    EditPage nvarchar(200) null,
    EditPageHeight int null,
    EditPageWidth int null,
    DefaultPageSize int null,
    BLLConfig ntext null,
    EditSelfScript ntext null,
    ListSelfScript ntext null,
    RoleScript ntext null
);

create table Set_EditUIConfig (
    EditConfigID uniqueidentifier not null primary key,
    EntityName nvarchar(100) null,
    Caption nvarchar(100) null,
    DataSourceType nvarchar(50) null,
    ZType nvarchar(50) null,
    ColSpan int null,
    FieldName nvarchar(100) null,
    iOrder int null,
    ControlType nvarchar(1) null,
    IsVisiable nvarchar(1) null,
    [Length] int null,
    DataSource nvarchar(500) null,
    ColumnIndex int null,
    [Rows] int null,
    PositionX int null,
    PositionY int null,
    IsRequire int null,
    IsSysAutoSave nvarchar(1) null
);

create table SysDataLog (
    DataLogID uniqueidentifier not null primary key,
    UserID uniqueidentifier null,
    Action nvarchar(50) null,
    Data ntext null,
    EntityName nvarchar(100) null,
    LogTime datetime null
);

create table SysLib (
    LibID uniqueidentifier not null primary key,
    LibName nvarchar(200) null,
    LibType nvarchar(10) null
);

create table SysMasterDetailRelation (
    ObjectName nvarchar(100) not null,
    FieldName nvarchar(100) not null,
    FKTableName nvarchar(100) not null,
    FKFieldName nvarchar(100) not null
);
