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

-- Person register's context actions: deprivations on GIBDD materials and bans on using machines by the
-- FSSP (in force from BeginDate until EndDate or with no EndDate), guard control, portal (EPGU) statements,
-- territory codes (OKTMO) of the inspectorates.
create table dbo.GibddDeprivationSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    DecisionNumber text,
    DecisionDate timestamp,
    BeginDate timestamp,
    EndDate timestamp,
    Note text,
    Inspectorate_Id bigint references dbo.InspectorateSet
);

create table dbo.UTMLimitationByFSSPSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    DocumentNumber text,
    BeginDate timestamp,
    EndDate timestamp,
    Note text,
    Inspectorate_Id bigint references dbo.InspectorateSet
);

-- A guard control record names a physical person by full name and birth date, a juridical one by INN.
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

-- The persons each guard control record names.
create view dbo.GuardControlPerson as
select g.Id as GuardControl_Id,
       p.Id as Person_Id,
       g.Note
from dbo.GuardControlSet g
join dbo.PersonSet p on case when p.PersonGroup_Id = 1
    then g.IsPhysicalPerson and upper(g.Name) = upper(concat_ws(' ', p.Surname, p.Firstname, p.Middlename))
         and g.BirthDate is not distinct from p.BirthDate
    else not g.IsPhysicalPerson and g.INN = p.Inn end;

create table dbo.EPGUStatementSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    EPGUServiceType_Id bigint not null,
    IsPhysical boolean not null default false,
    Number text,
    StatementDate timestamp,
    Note text,
    Inspectorate_Id bigint references dbo.InspectorateSet,
    Inspector_Id bigint references dbo.InspectorSet
);

create table dbo.OKATOSet
(
    Id bigserial primary key,
    Code text not null,
    Name text,
    Inspectorate_Id bigint references dbo.InspectorateSet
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
       exists(select 1 from dbo.GibddDeprivationSet x where x.Person_Id = p.Id and x.BeginDate <= current_date
                                                     and (x.EndDate is null or x.EndDate >= current_date)) as IsDeprivation,
       false as IsInvalidDeprivation,
       exists(select 1 from dbo.UTMLimitationByFSSPSet x where x.Person_Id = p.Id and x.BeginDate <= current_date
                                                     and (x.EndDate is null or x.EndDate >= current_date)) as UTMLimitationByFSSP,
       false as IsReceivership,
       null::timestamp as ReceivershipRemovingDate,
       exists(select 1 from dbo.GuardControlPerson g where g.Person_Id = p.Id) as GuardControl,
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

-- Person register: the group tree, kinds of activity, identity document types.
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
    Name text not null,
    Code integer
);

alter table dbo.PersonSet
    add foreign key (PersonGroup_Id) references dbo.PersonGroupSet,
    add foreign key (ActivityType_Id) references dbo.ActivityTypeSet,
    add foreign key (IdentityDocumentType_Id) references dbo.IdentityDocumentTypeSet;

-- Notifications, portal (GEPS) messages and templates, SMS messages.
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

-- Import of physical persons from Excel: countries, matched by FullName (citizenship column), 643 the default.
create table dbo.CountrySet
(
    Id bigserial primary key,
    FullName text,
    CountryCode integer not null
);

-- SMEV queries: Type is SMEVQuestionTypeEnum; the SMEV service (stubs/SmevService stands in) records the
-- queries its contract has operations for and writes ResultText when the answer comes; the program records the others.
create table dbo.SMEVQuestionSet
(
    Id bigserial primary key,
    Type integer not null,
    IsUL boolean,
    Person_Id bigint,
    Inspector_Id bigint not null,
    QuestionDate timestamp not null,
    QueryText text,
    ResultText text,
    IsShowed boolean not null default false
);

-- KLADR address classifier (the Rosreestr request dialog): places have 13-digit codes SS RRR GGG PPP AA,
-- streets 17 digits (the place's first 11, UUUU, AA); houses belong to a street or a locality (Kladr_Code).
create table dbo.KladrSet
(
    Id bigserial primary key,
    Code text not null unique,
    Name text not null,
    Abbreviation text not null,
    PostIndex text
);

create table dbo.HouseSet
(
    Id bigserial primary key,
    Kladr_Code text not null,
    HouseNumber text not null,
    Housing text,
    PostIndex text
);

-- Person card: the audit log of looking at data, images of records, organisational forms of juridical persons,
-- and the lists of other modules shown on the card's tabs (a row per person's record, keyed by Person_Id).
create table dbo.LogSelectSet
(
    Id bigserial primary key,
    Inspector_Id bigint,
    Kind text not null,
    Description text,
    LogDate timestamp not null
);

create table dbo.ImageSet
(
    Id bigserial primary key,
    ObjectType text not null,
    Object_Id bigint not null,
    Data bytea not null
);

create table dbo.JuridicalPersonOrganizationTypeSet
(
    Id bigserial primary key,
    Name text not null
);

create table dbo.CarSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    Mark text,
    FactoryNumber text,
    RegistrationNumber text,
    RegistrationDate timestamp,
    IsActive boolean not null default false,
    IsStolen boolean not null default false,
    IsPsmSvrDiscarded boolean not null default false,
    VINText text,
    EngineNumberText text,
    IssueYear integer
);

create view dbo.CarView as
select * from dbo.CarSet;

create table dbo.TempRegistrationOperationSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    Mark text,
    FactoryNumber text,
    BeginDate timestamp,
    EndDate timestamp,
    Inspectorate_Id bigint
);

create table dbo.TransitIssuanceSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    Mark text,
    FactoryNumber text,
    TransitNumber text,
    IssueDate timestamp
);

create table dbo.AttractionRegistrationOperationSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    Name text,
    FactoryNumber text,
    RegistrationNumber text,
    RegistrationDate timestamp
);

create table dbo.AdministrativeViolationSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    ViolationDate timestamp,
    Article text,
    Fine numeric(12,2),
    IsPaid boolean not null default false
);

create view dbo.AdministrativeViolationView as
select * from dbo.AdministrativeViolationSet;

create table dbo.AdministrativePrescriptionSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    Number text,
    PrescriptionDate timestamp,
    Content text,
    ExecutionDate timestamp
);

create table dbo.PresentmentSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    Number text,
    PresentmentDate timestamp,
    Note text
);

create table dbo.AdministrativeAdmonishmentSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    AdmonishmentDate timestamp,
    Note text
);

create table dbo.PersonPaymentSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    Number text,
    DocumentDate timestamp,
    Amount numeric(12,2),
    Purpose text
);

create view dbo.PersonPaymentView as
select * from dbo.PersonPaymentSet;

create table dbo.GISGMPPaymentSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    Uin text,
    PaymentDate timestamp,
    Amount numeric(12,2),
    Purpose text
);

create table dbo.GISGMPChargeSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    Uin text,
    ChargeDate timestamp,
    Amount numeric(12,2),
    Purpose text
);

create table dbo.GISGMPQuittanceSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    Uin text,
    QuittanceDate timestamp,
    Status text
);

create table dbo.GISGMPRefundSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    RefundDate timestamp,
    Amount numeric(12,2),
    Reason text
);

create table dbo.TimeResolutionIssueOperationSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    Serie text,
    Number text,
    IssueDate timestamp,
    ValidDate timestamp
);

create table dbo.EducationDocumentSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    Serie text,
    Number text,
    IssueDate timestamp,
    Organization text
);

create table dbo.CommonCertificateOperationSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    Serie text,
    Number text,
    Categories text,
    IssueDate timestamp,
    ValidDate timestamp,
    IsTemp boolean not null default false
);

create table dbo.TaxiSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    PermitNumber text,
    CarNumber text,
    IssueDate timestamp,
    ValidDate timestamp
);

create table dbo.EquipmentSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    Name text,
    SerialNumber text,
    CheckDate timestamp
);

create table dbo.RevisionSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    RevisionDate timestamp,
    IsScheduled boolean not null default false,
    Result text
);

create table dbo.PersonRestrictionSet
(
    Id bigserial primary key,
    Person_Id bigint not null references dbo.PersonSet,
    Kind text,
    RestrictionDate timestamp,
    RemovingDate timestamp,
    Note text
);

-- The person's operation journal: operation types, operations and their paid actions (what is to be paid
-- and what of it is paid); the journal's view (dbo.OperationView: the sums, HasRest / IsFullPaid colour the rows) and
-- the report "Операции по лицу" (dbo.fnReportPersonOperation). PaidActionType_Id names a paid action type of the
-- operation forms.
create table dbo.OperationTypeSet
(
    Id bigserial primary key,
    Name text not null,
    ModuleName text
);

create table dbo.OperationSet
(
    Id bigserial primary key,
    OperationType_Id bigint not null references dbo.OperationTypeSet,
    Person_Id bigint not null references dbo.PersonSet,
    Inspector_Id bigint references dbo.InspectorSet,
    Inspectorate_Id bigint references dbo.InspectorateSet,
    OperationDate timestamp not null,
    Note text
);

create table dbo.PaidActionSet
(
    Id bigserial primary key,
    Operation_Id bigint not null references dbo.OperationSet on delete cascade,
    PaidActionType_Id bigint,
    Price numeric(18, 2) not null default 0,
    Paid numeric(18, 2) not null default 0,
    KBK text
);

create view dbo.OperationView as
select o.Id,
       o.OperationType_Id,
       t.Name as OperationTypeName,
       t.ModuleName as OperationTypeModuleName,
       o.OperationDate,
       o.Person_Id,
       p.Number as PersonNumber,
       p.Name,
       p.Address,
       i.Code as InspectorateCode,
       ins.InitialsName as InspectorName,
       s.Price,
       s.Paid,
       s.Price - s.Paid as Rest,
       o.Note,
       s.Price > s.Paid as HasRest,
       s.Price > 0 and s.Paid >= s.Price as IsFullPaid
from dbo.OperationSet o
join dbo.OperationTypeSet t on t.Id = o.OperationType_Id
join dbo.PersonView p on p.Id = o.Person_Id
left join dbo.InspectorateSet i on i.Id = o.Inspectorate_Id
left join dbo.InspectorSet ins on ins.Id = o.Inspector_Id
cross join lateral (select coalesce(sum(a.Price), 0) as Price, coalesce(sum(a.Paid), 0) as Paid
                    from dbo.PaidActionSet a where a.Operation_Id = o.Id) s;

-- The operations of a person (all versions: $1 is the person's number) from $2 to $3 (either may be null: no bound).
-- The machine, blank and payment-document columns belong to the registration, blank and payment modules, which are not
-- in this build, so they stay empty.
create function dbo.fnReportPersonOperation(bigint, timestamp, timestamp)
returns table (Id bigint, OperationName text, OperationDate timestamp, Price numeric, Paid numeric, PaymentDocumentText text,
               InspectorateCode integer, PSM text, SVR text, GRZ text, AggregateText text, Certificate text, Checkup text,
               OtherDocument text, PrevGRZ text, Mark text, CarName text, WorkNumber text, EngineNumber text)
language sql stable as $$
    select v.Id, v.OperationTypeName, v.OperationDate, v.Price, v.Paid, null::text, v.InspectorateCode,
           null::text, null::text, null::text, null::text, null::text, null::text, null::text, null::text, null::text,
           null::text, null::text, null::text
    from dbo.OperationView v
    where v.PersonNumber = $1 and ($2 is null or v.OperationDate >= $2) and ($3 is null or v.OperationDate <= $3)
$$;

-- Operation forms: the portal statement an operation was made from, the fee waiver, and the kinds of fees
-- with their prices: seeded for a new operation of a type (OperationType_Id) or added by an exam flag (ActionType_Id);
-- PaymentGroup_Id 2 is the state duty, 3 the Gostekhnadzor fee.
alter table dbo.OperationSet add column EPGUStatement_Id text;
alter table dbo.OperationSet add column IsNotPayment boolean;

create table dbo.PaidActionTypeSet
(
    Id bigserial primary key,
    Name text not null,
    ShortName text,
    Price numeric(18, 2),
    KBK text,
    IsActive boolean not null default true,
    OperationType_Id bigint references dbo.OperationTypeSet,
    ActionType_Id bigint,
    PaymentGroup_Id bigint not null
);

-- USMT exchange: messages I01/I02/I03 and the lists built from them.
create table dbo.USMTInformationMessageSet
(
    Id bigserial primary key,
    MessageId uuid,
    MessageType text,
    ObjectType integer,
    USMTObject_Id bigint,
    CreatedOn timestamp,
    Text text,
    ResultXml text
);

create table dbo.USMTCheckupOperationCarSet
(
    Id bigserial primary key,
    Inspectorate_Id bigint references dbo.InspectorateSet,
    CreatedOn timestamp,
    Note text,
    VIN text,
    EngineNumber text,
    CertificateSeries text,
    CertificateNumber text,
    CertificateDate timestamp,
    CertificateAgency text,
    InspectionDate timestamp,
    IsPassedTechnicalInspection boolean,
    InspectionCertificateSeries text,
    InspectionCertificateNumber text,
    InspectionCertificateValidity timestamp,
    InspectionAgency text,
    InspectionRegionCode text,
    InspectionActDate timestamp,
    InspectionActNumber text,
    HasOperation boolean,
    Person_Id bigint
);

create view dbo.USMTCheckupOperationView as
select c.*, i.Code as InspectorateCode, i.Name as InspectorateName
from dbo.USMTCheckupOperationCarSet c left join dbo.InspectorateSet i on i.Id = c.Inspectorate_Id;

create table dbo.USMTCommonCertificateOperationSet
(
    Id bigserial primary key,
    CreatedOn timestamp,
    LastName text,
    FirstName text,
    MiddleName text,
    Birthday timestamp,
    FullAddress text,
    Snils text,
    Inn text,
    DocumentType text,
    DocumentSeries text,
    DocumentNumber text,
    DocumentDate timestamp,
    DocumentAgency text,
    CertificateSeries text,
    CertificateNumber text,
    CertificateDate timestamp,
    CertificateValidity timestamp,
    CertificateAgency text,
    CertificateRegionName text,
    CertificateRegionCode text,
    IsOldCategoryA boolean not null default false,
    IsCategoryA1 boolean not null default false,
    IsCategoryA2 boolean not null default false,
    IsCategoryA3 boolean not null default false,
    IsCategoryA4 boolean not null default false,
    IsCategoryB boolean not null default false,
    IsCategoryC boolean not null default false,
    IsCategoryD boolean not null default false,
    IsCategoryE boolean not null default false,
    IsCategoryF boolean not null default false,
    SpecialNotes text
);

create view dbo.USMTCommonCertificateOperationView as
select * from dbo.USMTCommonCertificateOperationSet;

-- SMEV persons and query register. The register names the FNS kinds by the registry asked (ЕГРЮЛ for a legal
-- entity, ЕГРИП for a sole proprietor; "Полные" for the full extract); the query's SMEV identifier is the number the
-- SMEV service gave it (its Id).
create view dbo.SMEVQueryView as
select q.Id,
       case q.Type
           when 1 then case when q.IsUL then 'ФНС/ЕГРЮЛ' else 'ФНС/ЕГРИП' end
           when 2 then case when q.IsUL then 'ФНС/ЕГРЮЛПолные' else 'ФНС/ЕГРИППолные' end
           when 3 then 'Административные правонарушения'
           when 4 then 'Росаккредитация: сертификат'
           when 5 then 'Росаккредитация: декларация'
           when 6 then 'Рособрнадзор: лицензия'
           when 7 then 'Росреестр'
           when 8 then 'Платежи'
           when 9 then 'ФНС: постановка на учёт подразделения'
           else 'ФНС: снятие с учёта подразделения'
       end as Type,
       q.ResultText is not null as IsGotResult,
       q.Inspector_Id,
       ins.InitialsName as InspectorName,
       ins.Inspectorate_Id,
       q.Person_Id,
       p.Name as PersonName,
       q.Id::text as SMEVIdentifire,
       q.QuestionDate,
       q.QueryText,
       q.ResultText
from dbo.SMEVQuestionSet q
left join dbo.InspectorSet ins on ins.Id = q.Inspector_Id
left join dbo.PersonView p on p.Id = q.Person_Id;

-- A row a query about a person, with the person and the inspectorate of the inspector who asked.
create view dbo.PersonSmevView as
select p.Id, p.PersonGroup_Id, p.Name, p.Inn, p.Ogrn, ins.Inspectorate_Id, q.QuestionDate
from dbo.SMEVQuestionSet q
join dbo.PersonView p on p.Id = q.Person_Id
left join dbo.InspectorSet ins on ins.Id = q.Inspector_Id;

-- USMT registration restrictions and the exclusion requests (the exclusion table serves the unavailable and written-off documents too).
-- Status: null not sent, 0 marked for sending, 1 in processing, 2 processed, 3 processed with errors.
create table dbo.USMTExcludeDateFromTheRegistrySet
(
    Id bigserial primary key,
    Inspectorate_Id bigint references dbo.InspectorateSet,
    Inspector_Id bigint references dbo.InspectorSet,
    CreateDate timestamp,
    RegistryType bigint not null,
    ClaimNumber text,
    ClaimFoundDate timestamp,
    ClaimFoundWhom text,
    ClaimStatus text,
    ClaimComment text,
    Status integer,
    ResultText text
);

-- The text of a USMT request's sending state, as the lists show it.
create function dbo.USMTStatusText(status integer) returns text language sql immutable as $$
    select case status when 0 then 'Отмечена на отправку' when 1 then 'В обработке' when 2 then 'Обработана'
                       when 3 then 'Обработана с ошибками' end
$$;

create view dbo.USMTExcludeDateFromTheRegistryView as
select e.*, ins.InitialsName as FullNameInspector, i.Code as InspectorateCode,
       dbo.USMTStatusText(e.Status) as StatusText
from dbo.USMTExcludeDateFromTheRegistrySet e
left join dbo.InspectorSet ins on ins.Id = e.Inspector_Id
left join dbo.InspectorateSet i on i.Id = e.Inspectorate_Id;

create table dbo.USMTCarRestrictionAboutRegistrationSet
(
    Id bigserial primary key,
    Inspectorate_Id bigint references dbo.InspectorateSet,
    Inspector_Id bigint references dbo.InspectorSet,
    CreateDate timestamp,
    ClaimLossDate timestamp,
    ClaimComment text,
    VehicleType text,
    VehicleModel text,
    VehicleEngineModel text,
    VehicleProductionYear integer,
    VehicleColor text,
    WorkNumber text,
    VehicleVin text,
    VehicleEngineNumber text,
    VehicleGearboxNumber text,
    VehicleFrontAxleNumber text,
    VehicleRearAxleNumber text,
    PassportStateSymbol text,
    PassportSeries text,
    PassportNumber text,
    PassportAgency text,
    PassportDate timestamp,
    PassportNotes text,
    CertificateSeries text,
    CertificateNumber text,
    CertificateAgency text,
    CertificateDate timestamp,
    StatePlateSeries text,
    StatePlateNumber text,
    StatePlateRegionCode text,
    Status integer,
    ResultText text
);

create view dbo.USMTCarRestrictionAboutRegistrationView as
select r.*, ins.InitialsName as FullNameInspector, i.Code as InspectorateCode,
       dbo.USMTStatusText(r.Status) as StatusText
from dbo.USMTCarRestrictionAboutRegistrationSet r
left join dbo.InspectorSet ins on ins.Id = r.Inspector_Id
left join dbo.InspectorateSet i on i.Id = r.Inspectorate_Id;

-- USMT unavailable documents and written-off or stolen special documents: documents the
-- inspectorate reports to the USMT register, with the state of the sending (Status 0 marked for sending, 1 in
-- processing, 2 processed, 3 processed with errors, none: other).
create table dbo.USMTUnavailableDocumentsSet
(
    Id bigserial primary key,
    Inspectorate_Id bigint references dbo.InspectorateSet,
    Inspector_Id bigint references dbo.InspectorSet,
    CreateDate timestamp,
    DocumentType text,
    DocumentSeries text,
    DocumentNumber text,
    DocumentDate timestamp,
    Reason text,
    ClaimComment text,
    Status integer,
    ResultText text
);

create table dbo.USMTWrittenOrStealingSpecialDocumentSet
(
    Id bigserial primary key,
    Inspectorate_Id bigint references dbo.InspectorateSet,
    Inspector_Id bigint references dbo.InspectorSet,
    CreateDate timestamp,
    DocumentType text,
    DocumentSeries text,
    DocumentNumber text,
    IsStealing boolean not null default false,
    EventDate timestamp,
    ClaimComment text,
    Status integer,
    ResultText text
);

create view dbo.USMTUnavailableDocumentsView as
select d.*, i.Code as InspectorateCode, ins.InitialsName as FullNameInspector,
       dbo.USMTStatusText(d.Status) as StatusText
from dbo.USMTUnavailableDocumentsSet d
left join dbo.InspectorateSet i on i.Id = d.Inspectorate_Id
left join dbo.InspectorSet ins on ins.Id = d.Inspector_Id;

create view dbo.USMTWrittenOrStealingSpecialDocumentView as
select d.*, i.Code as InspectorateCode, ins.InitialsName as FullNameInspector,
       dbo.USMTStatusText(d.Status) as StatusText,
       case when d.IsStealing then 'Похищен' else 'Списан' end as KindText
from dbo.USMTWrittenOrStealingSpecialDocumentSet d
left join dbo.InspectorateSet i on i.Id = d.Inspectorate_Id
left join dbo.InspectorSet ins on ins.Id = d.Inspector_Id;
-- USMT deregistration: notices (I02) that a machine registered here was registered in another region,
-- the deregistrations made from them, and what the deregistration checks read on the machine (pledge, leasing,
-- restriction, registered theft, mark group, engine power).
create table dbo.MarkGroupSet
(
    Id bigserial primary key,
    Name text not null,
    ParentMarkGroup_Id bigint references dbo.MarkGroupSet
);

alter table dbo.CarSet
    add column IsInStealing boolean not null default false,
    add column IsInMortgage boolean not null default false,
    add column MortgageCarRemovalDate timestamp,
    add column IsInLeasing boolean not null default false,
    add column IsInConstraint boolean not null default false,
    add column MarkGroup_Id bigint references dbo.MarkGroupSet,
    add column EnginePowerKW numeric(10,2),
    add column EnginePowerLS numeric(10,2);

create or replace view dbo.CarView as
select * from dbo.CarSet;

create table dbo.USMTCarDeregistrationOperationSet
(
    Id bigserial primary key,
    CreatedOn timestamp,
    Note text,
    VIN text,
    CertificateSeries text,
    CertificateNumber text,
    RegistrationDate timestamp,
    RegistrationAgency text,
    RegistrationRegionCode text,
    Car_Id bigint references dbo.CarSet,
    HasOperation boolean
);

create view dbo.USMTCarDeregistrationOperationView as
select d.*, c.Person_Id, p.Name as PersonName, c.Mark, c.RegistrationNumber
from dbo.USMTCarDeregistrationOperationSet d
left join dbo.CarSet c on c.Id = d.Car_Id
left join dbo.PersonView p on p.Id = c.Person_Id;

-- A deregistration is an operation (type 14) of the machine's owner, with the machine and the reason.
alter table dbo.OperationSet add column if not exists Car_Id bigint references dbo.CarSet;
alter table dbo.OperationSet add column Reason text;
alter table dbo.OperationSet add column IsFromInformationMessage boolean not null default false;
-- USMT register of information messages: an outgoing request is a message with its kind
-- (QueryType), the XML sent and the inspectorate that sent it; its answer comes into ResultXml. Notices to the whole
-- region have no inspectorate.
alter table dbo.USMTInformationMessageSet add column QueryType bigint;
alter table dbo.USMTInformationMessageSet add column RequestXml text;
alter table dbo.USMTInformationMessageSet add column Inspectorate_Id bigint references dbo.InspectorateSet;

create view dbo.USMTInformationMessageView as
select m.*, i.Code as InspectorateCode, i.Name as InspectorateName
from dbo.USMTInformationMessageSet m left join dbo.InspectorateSet i on i.Id = m.Inspectorate_Id;
-- Theory exam with a medical certificate: a MedicalCertificateOperation is a row of dbo.OperationSet with
-- OperationKind 1 and the certificate's number, issuer and date; the certificate of the person (the declaration print)
-- records where, when and why it was issued and on which medical certificate.
alter table dbo.OperationSet add column if not exists OperationKind bigint;
alter table dbo.OperationSet add column if not exists Number text;
alter table dbo.OperationSet add column if not exists Issued text;
alter table dbo.OperationSet add column if not exists IssuedDate timestamp;
alter table dbo.CommonCertificateOperationSet add column if not exists Inspectorate_Id bigint references dbo.InspectorateSet;
alter table dbo.CommonCertificateOperationSet add column if not exists OperationDate timestamp;
alter table dbo.CommonCertificateOperationSet add column if not exists ReasonIssued text;
alter table dbo.CommonCertificateOperationSet add column if not exists MedicalCertificateNumber text;
alter table dbo.CommonCertificateOperationSet add column if not exists MedicalCertificateIssued text;
alter table dbo.CommonCertificateOperationSet add column if not exists MedicalCertificateIssueDate timestamp;
alter table dbo.CommonCertificateOperationSet add column if not exists CertificateFinally text;
-- Certificate of registration actions on an attraction: attractions with their marks, groups (type and
-- subtype) and places; a registration action on an attraction is an operation (dbo.OperationSet) with the attraction
-- and its factory number (WorkNumber); the certificate is an operation of type 150 naming the action it was found by.
-- The special documents of an operation (plate, certificate) are shared with the blank issue: made here
-- only if missing.
create table dbo.AttractionMarkGroupSet
(
    Id bigserial primary key,
    Name text not null,
    ParentAttractionMarkGroup_Id bigint references dbo.AttractionMarkGroupSet
);

create table dbo.AttractionMarkSet
(
    Id bigserial primary key,
    Name text not null,
    AttractionMarkGroup_Id bigint references dbo.AttractionMarkGroupSet
);

create table dbo.AttractionSet
(
    Id bigserial primary key,
    AttractionMark_Id bigint references dbo.AttractionMarkSet
);

create table dbo.AttractionInstallationPositionSet
(
    Id bigserial primary key,
    Address text
);

alter table dbo.OperationSet add column Attraction_Id bigint references dbo.AttractionSet;
alter table dbo.OperationSet add column WorkNumber text;
alter table dbo.OperationSet add column AttractionInstallationPosition_Id bigint references dbo.AttractionInstallationPositionSet;
alter table dbo.OperationSet add column AttractionOperation_Id bigint references dbo.OperationSet;
alter table dbo.OperationSet add column AttractionInformation text;

-- Blank issue to a manufacturer or trading organisation. A waybill is an operation (types 151-154) with its
-- number, date and receiver; its blocks of blanks; the stock: subtypes (forms) of special document types, blocks held
-- by an inspectorate, their blanks and the blanks' states (1 received by the region, 2 received by an inspectorate,
-- 916001 issued by an operation); the blanks an operation books.
alter table dbo.OperationSet add column if not exists Number text;
alter table dbo.OperationSet add column if not exists DocumentDate timestamp;
alter table dbo.OperationSet add column if not exists ReceivingPerson text;
alter table dbo.OperationSet add column if not exists JuridicalPersonOrganizationType_Id bigint;

create table dbo.SubtypeSet
(
    Id bigserial primary key,
    Name text not null,
    SpecialDocumentType_Id bigint not null,
    IsAllowIssue boolean not null default true
);

create table dbo.TradingSpecialDocumentBlockSet
(
    Id bigserial primary key,
    TradingOrganizationIssueWaybill_Id bigint not null references dbo.OperationSet on delete cascade,
    Subtype_Id bigint references dbo.SubtypeSet,
    Serie text,
    StartNumber integer,
    EndNumber integer,
    Price numeric(18, 2),
    Note text
);

create table dbo.SpecialDocumentBlockSet
(
    Id bigserial primary key,
    Subtype_Id bigint not null references dbo.SubtypeSet,
    Inspectorate_Id bigint references dbo.InspectorateSet,
    Serie text,
    StartNumber integer,
    EndNumber integer,
    Price numeric(18, 2)
);

create table dbo.SpecialDocumentSet
(
    Id bigserial primary key,
    SpecialDocumentBlock_Id bigint not null references dbo.SpecialDocumentBlockSet,
    Number integer not null
);

create table dbo.SpecialDocumentStateTypeSet
(
    Id bigserial primary key,
    Name text not null,
    Level integer not null
);

create table dbo.SpecialDocumentStateSet
(
    Id bigserial primary key,
    SpecialDocument_Id bigint not null references dbo.SpecialDocumentSet,
    SpecialDocumentStateType_Id bigint not null references dbo.SpecialDocumentStateTypeSet,
    Inspector_Id bigint references dbo.InspectorSet,
    Operation_Id bigint references dbo.OperationSet on delete cascade,
    ChangeDate timestamp not null
);

create table dbo.OperationSpecialDocumentSet
(
    Id bigserial primary key,
    Operation_Id bigint not null references dbo.OperationSet on delete cascade,
    SpecialDocument_Id bigint not null references dbo.SpecialDocumentSet,
    SpecialDocumentType_Id bigint
);

-- Attractions, after the blanks they hold. An action on an attraction as the certificate lists it;
-- Id is the attraction's Id. Plate: document type 911001, registration certificate: 911002 (PlatformSpecialDocumentTypeConsts.GrzAttraction, Drat).
create view dbo.AttractionOperationViewIssueCertificate as
select a.Id,
       o.Id as AttractionOperation_Id,
       o.OperationType_Id,
       t.Name as OperationTypeName,
       o.OperationDate,
       o.WorkNumber,
       p.Name as PersonName,
       (select trim(concat_ws(' ', b.Serie, d.Number)) from dbo.OperationSpecialDocumentSet od
        join dbo.SpecialDocumentSet d on d.Id = od.SpecialDocument_Id join dbo.SpecialDocumentBlockSet b on b.Id = d.SpecialDocumentBlock_Id
        where od.Operation_Id = o.Id and od.SpecialDocumentType_Id = 911001 order by od.Id limit 1) as AttractionGrz,
       (select trim(concat_ws(' ', b.Serie, d.Number)) from dbo.OperationSpecialDocumentSet od
        join dbo.SpecialDocumentSet d on d.Id = od.SpecialDocument_Id join dbo.SpecialDocumentBlockSet b on b.Id = d.SpecialDocumentBlock_Id
        where od.Operation_Id = o.Id and od.SpecialDocumentType_Id = 911002 order by od.Id limit 1) as AttractionSvr,
       m.Name as AttractionMarkName,
       pg.Name as AttractionType,
       g.Name as AttractionSubType,
       ip.Address as Placement
from dbo.OperationSet o
join dbo.AttractionSet a on a.Id = o.Attraction_Id
join dbo.OperationTypeSet t on t.Id = o.OperationType_Id
left join dbo.PersonView p on p.Id = o.Person_Id
left join dbo.AttractionMarkSet m on m.Id = a.AttractionMark_Id
left join dbo.AttractionMarkGroupSet g on g.Id = m.AttractionMarkGroup_Id
left join dbo.AttractionMarkGroupSet pg on pg.Id = g.ParentAttractionMarkGroup_Id
left join dbo.AttractionInstallationPositionSet ip on ip.Id = o.AttractionInstallationPosition_Id;

-- Registers of operations: the machine of a registration operation (Car_Id: checkups, changes of a
-- machine's registration) and the machines under a pledge (mortgage), deleted with the pledge.
alter table dbo.OperationSet add column if not exists Car_Id bigint references dbo.CarSet;

create table dbo.MortgagedCarSet
(
    Id bigserial primary key,
    MortgageOperation_Id bigint not null references dbo.OperationSet on delete cascade,
    CarOperation_Id bigint not null references dbo.OperationSet
);
