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
