-- Tables, views and functions of the program (PostgreSQL), loaded into a new database by scripts/setup.sh.
--
-- Mapping (IS.DaldeNia.DAL.Common.UnitOfWork): schema dbo; an entity class is stored in the table
-- dbo.<Class>Set, one column per public read/write property of a simple type, named as the property; identifiers
-- are unquoted (folded to lower case), columns are matched to properties ignoring case. Id is bigserial.
-- A *View class reads the SQL view dbo.<Class> and is never written.
-- Derived entities share their base class's table: PhysicalPerson and JuridicalPerson are rows of dbo.PersonSet,
-- which holds the columns of Person and of both kinds; PersonGroup_Id tells the kind (1 physical, 2 juridical).

create schema dbo;

create table dbo.RegionSet
(
    Id bigserial primary key,
    Name text,
    Code integer not null,
    KladrCode text,
    IsActive boolean not null default true
);

-- Code 0 is the regional (main) inspectorate.
create table dbo.InspectorateSet
(
    Id bigserial primary key,
    Code integer,
    Name text,
    NameGenitive text,
    ShortPrintName text,
    LongPrintName text,
    INN text,
    KPP text,
    Region_Id bigint references dbo.RegionSet,
    IsUniversal boolean not null default false,
    IsOnlineClient boolean not null default false
);

create table dbo.InspectorSet
(
    Id bigserial primary key,
    Inspectorate_Id bigint references dbo.InspectorateSet,
    InitialsName text,
    Post text,
    IsUserDeleted boolean not null default false,
    IsSA boolean not null default false
);

-- Rights of an inspector: codes IN (add), UP (edit), DL (delete).
create table dbo.InspectorRightSet
(
    Id bigserial primary key,
    Inspector_Id bigint not null references dbo.InspectorSet,
    Code text not null
);

-- Regional options, read by their number (Id).
create table dbo.RegionOptionSet
(
    Id bigserial primary key,
    ValueData text
);

create table dbo.PersonSet
(
    Id bigserial primary key,
    -- Person
    Number bigint,
    Version integer,
    IsActive boolean not null default true,
    PersonGroup_Id bigint not null,
    Inspectorate_Id bigint references dbo.InspectorateSet,
    CreatedInspectorate_Id bigint references dbo.InspectorateSet,
    ActivityType_Id bigint,
    Inn text,
    OkatoCode text,
    PhoneNumber text,
    Region_Id bigint references dbo.RegionSet,
    ZipCode text,
    RegionDistrict text,
    City text,
    CityDistrict text,
    RuralSettlement text,
    Village text,
    Street text,
    HouseNumber text,
    Building text,
    ApartmentNumber text,
    -- PhysicalPerson
    Surname text,
    Firstname text,
    Middlename text,
    Sex boolean,
    BirthDate timestamp,
    Birthplace text,
    Citizenship_Id bigint,
    IdentityDocumentType_Id bigint,
    IdentityDocumentNumber text,
    IdentityDocumentIssued text,
    IdentityDocumentIssueDate timestamp,
    PhysicalPersonType_Id bigint,
    Ogrnip text,
    -- JuridicalPerson
    Fullname text,
    Ogrn text,
    Kpp text
);

-- The person register. Columns whose data is not kept in dbo.PersonSet (cars, certificates, restrictions,
-- representatives ...) are empty, zero or false here.
create view dbo.PersonView as
select p.Id,
       case when p.PersonGroup_Id = 1 then concat_ws(' ', p.Surname, p.Firstname, p.Middlename) else p.Fullname end as Name,
       p.Number,
       p.Version,
       p.IsActive,
       p.PersonGroup_Id = 1 as IsPhysical,
       p.PersonGroup_Id,
       case p.PersonGroup_Id when 1 then 'Физические лица' when 2 then 'Юридические лица' end as PersonGroupName,
       p.Inspectorate_Id,
       i.Code as InspectorateCode,
       p.CreatedInspectorate_Id,
       ci.Code as CreatedInspectorateCode,
       p.ActivityType_Id,
       null::bigint as OrganizationType,
       p.Inn,
       coalesce(p.Ogrn, p.Ogrnip) as Ogrn,
       p.Kpp,
       null::text as KppAdditional,
       null::text as Okopf,
       p.OkatoCode,
       null::text as Snils,
       null::text as Note,
       p.PhoneNumber,
       null::text as Email,
       null::text as Fax,
       concat_ws(', ', p.ZipCode, r.Name, p.RegionDistrict, p.City, p.CityDistrict, p.RuralSettlement, p.Village, p.Street,
                 p.HouseNumber, p.Building, p.ApartmentNumber) as Address,
       null::text as FactualAdres,
       p.ZipCode,
       r.Name as Region,
       p.RegionDistrict,
       p.City,
       p.RuralSettlement,
       p.Village,
       p.Street,
       p.HouseNumber,
       p.Building,
       p.ApartmentNumber,
       p.BirthDate,
       p.Birthplace as BirthPlace,
       p.Sex,
       case p.Sex when true then 'М' when false then 'Ж' end as TextSex,
       null::text as Citizenship,
       p.IdentityDocumentType_Id,
       p.IdentityDocumentNumber as IdentityDocument,
       p.IdentityDocumentIssued,
       p.IdentityDocumentIssueDate,
       null::text as RegistrationPlace,
       null::timestamp as RegistrationDate,
       null::text as EmpoweredFullName,
       null::text as EmpoweredIdentityDocument,
       null::text as EmpoweredIdentityDocumentIssued,
       null::timestamp as EmpoweredIdentityDocumentIssueDate,
       null::text as EmpoweredAuthorityDocumentType,
       null::text as EmpoweredAuthorityDocumentNumber,
       null::timestamp as EmpoweredAuthorityDocumentBeginDate,
       null::timestamp as EmpoweredAuthorityDocumentEndDate,
       0 as RegisteredCarCount,
       0 as ArchivedCarCount,
       0 as TempRegistrationCount,
       0 as RegisteredAttractionCount,
       0 as ArchivedAttractionCount,
       null::text as CertificateSerieNumber,
       null::text as TempCertificateSerieNumber,
       null::text as TimeResolutionSerieNumber,
       false as IsInConstraint,
       false as IsInMortgage,
       false as IsInLeasing,
       false as IsDeprivation,
       false as IsInvalidDeprivation,
       false as UTMLimitationByFSSP,
       false as IsReceivership,
       null::timestamp as ReceivershipRemovingDate,
       false as GuardControl,
       false as IsLiquidated,
       false as IsPausedUTM,
       false as HasNoGostax,
       false as IsLost,
       false as IsOverdue,
       false as IsNotValid
from dbo.PersonSet p
left join dbo.InspectorateSet i on i.Id = p.Inspectorate_Id
left join dbo.InspectorateSet ci on ci.Id = p.CreatedInspectorate_Id
left join dbo.RegionSet r on r.Id = p.Region_Id;

create table dbo.SubmittedDocumentTypeSet
(
    Id bigserial primary key,
    Name text not null
);

-- Person register (issue 8): the group tree, kinds of activity, identity document types, guard control.
-- PersonGroupType is the key of a node of the group tree (0 all persons, 1 physical, 2 juridical, as PersonGroup_Id).
create table dbo.PersonGroupSet
(
    Id bigserial primary key,
    Name text not null,
    PersonGroupType integer not null,
    ParentPersonGroupType integer
);

create table dbo.ActivityTypeSet
(
    Id bigserial primary key,
    Name text not null
);

create table dbo.IdentityDocumentTypeSet
(
    Id bigserial primary key,
    Name text not null
);

create table dbo.GuardControlSet
(
    Id bigserial primary key,
    IsPhysicalPerson boolean not null default false,
    Name text,
    INN text,
    BirthDate timestamp,
    Inspectorate_Id bigint references dbo.InspectorateSet,
    Note text
);

alter table dbo.PersonSet
    add foreign key (PersonGroup_Id) references dbo.PersonGroupSet,
    add foreign key (ActivityType_Id) references dbo.ActivityTypeSet,
    add foreign key (IdentityDocumentType_Id) references dbo.IdentityDocumentTypeSet;

-- Notifications, portal (GEPS) messages and templates, SMS messages (issue 18).
-- A notification is written as one row for each addressee (Inspector_Id) and one row without an addressee: the
-- sender's copy, whose Id is the Group_Id of the addressees' rows. The register (dbo.NotificationView) shows an
-- inspector (Owner_Id) the rows addressed to them and their copies of those they sent (IsSent).
create table dbo.NotificationTypeSet
(
    Id bigserial primary key,
    Name text not null
);

create table dbo.NotificationSet
(
    Id bigserial primary key,
    Text text,
    NotificationType_Id bigint references dbo.NotificationTypeSet,
    NotificationTypeForGrouping integer,
    NotificationDate timestamp,
    Inspectorate_Id bigint references dbo.InspectorateSet,
    Inspector_Id bigint references dbo.InspectorSet,
    FromInspector_Id bigint references dbo.InspectorSet,
    Group_Id bigint references dbo.NotificationSet,
    IsRead boolean not null default false
);

create view dbo.NotificationView as
select n.Id,
       n.Text,
       n.NotificationType_Id,
       n.NotificationTypeForGrouping,
       n.NotificationDate,
       n.Inspectorate_Id,
       n.Inspector_Id,
       n.FromInspector_Id,
       n.Group_Id,
       n.IsRead,
       n.Inspector_Id is null as IsSent,
       coalesce(n.Inspector_Id, n.FromInspector_Id) as Owner_Id,
       t.Name as NotificationTypeName,
       f.InitialsName as FromInspectorName,
       case when n.Inspector_Id is null
            then (select 'Инспекции: ' || string_agg(distinct gi.Code::text, ', ')
                  from dbo.NotificationSet g
                  join dbo.InspectorateSet gi on gi.Id = g.Inspectorate_Id
                  where g.Group_Id = n.Id)
            else a.InitialsName
       end as Addressee
from dbo.NotificationSet n
left join dbo.NotificationTypeSet t on t.Id = n.NotificationType_Id
left join dbo.InspectorSet f on f.Id = n.FromInspector_Id
left join dbo.InspectorSet a on a.Id = n.Inspector_Id;

-- Templates of portal messages: text with parameters written as [ParamName], and the parameters each may use.
create table dbo.GEPSTemplateSet
(
    Id bigserial primary key,
    Name text not null,
    TemplateText text
);

create table dbo.GEPSTemplateParamSet
(
    Id bigserial primary key,
    GEPSTemplate_Id bigint not null references dbo.GEPSTemplateSet,
    ParamName text not null
);

-- Messages to persons through the portal's state e-mail system (GEPS) and by SMS. They are written by the exchange
-- with the portal and the SMS gateway, outside this program; SMEVQuestion_Id is the SMEV query a portal message went by.
create table dbo.GEPSMessageSet
(
    Id bigserial primary key,
    MessageDate timestamp,
    Person_Id bigint references dbo.PersonSet,
    GEPSTemplate_Id bigint references dbo.GEPSTemplateSet,
    Subject text,
    MessageText text,
    Status text,
    SMEVQuestion_Id bigint
);

create view dbo.GEPSMessageView as
select m.Id,
       m.MessageDate,
       m.Person_Id,
       case when p.PersonGroup_Id = 1 then concat_ws(' ', p.Surname, p.Firstname, p.Middlename) else p.Fullname end as PersonName,
       t.Name as TemplateName,
       m.Subject,
       m.MessageText,
       m.Status,
       m.SMEVQuestion_Id
from dbo.GEPSMessageSet m
left join dbo.PersonSet p on p.Id = m.Person_Id
left join dbo.GEPSTemplateSet t on t.Id = m.GEPSTemplate_Id;

create table dbo.SmsMessageSet
(
    Id bigserial primary key,
    MessageDate timestamp,
    Person_Id bigint references dbo.PersonSet,
    PhoneNumber text,
    MessageText text,
    Status text
);

create view dbo.SmsMessageView as
select m.Id,
       m.MessageDate,
       m.Person_Id,
       case when p.PersonGroup_Id = 1 then concat_ws(' ', p.Surname, p.Firstname, p.Middlename) else p.Fullname end as PersonName,
       m.PhoneNumber,
       m.MessageText,
       m.Status
from dbo.SmsMessageSet m
left join dbo.PersonSet p on p.Id = m.Person_Id;

-- Portal (EPGU) services offered per region (ServiceGroup is a ServiceGroupType), for the register's statement menu.
create table dbo.EPGUServiceTypeSet
(
    Id bigserial primary key,
    ServiceGroup bigint not null,
    RegionCode integer not null,
    IsPhysical boolean not null default false,
    IsJuridical boolean not null default false,
    ShortDescription text
);
