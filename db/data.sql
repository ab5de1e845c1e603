-- Reference rows the program needs: the region, its inspectorates, the inspector the program signs in as
-- (App.config InspectorId = 1) with its rights, and the regional options the code reads.

insert into dbo.RegionSet (Id, Name, Code, KladrCode, IsActive) values
    (1, 'Тамбовская область', 68, '6800000000000', true);

insert into dbo.InspectorateSet (Id, Code, Name, NameGenitive, ShortPrintName, LongPrintName, INN, KPP, Region_Id, IsUniversal, IsOnlineClient) values
    (1, 0, 'Управление гостехнадзора', 'Тамбовской области', 'Управление гостехнадзора',
     'Управление государственного технического надзора Тамбовской области', '6829000001', '682901001', 1, false, true),
    (2, 1, 'Инспекция гостехнадзора г. Тамбова', 'г. Тамбова', 'Инспекция г. Тамбова',
     'Инспекция государственного технического надзора г. Тамбова', '6829000002', '682901001', 1, false, true);

insert into dbo.InspectorSet (Id, Inspectorate_Id, InitialsName, Post, IsUserDeleted, IsSA) values
    (1, 2, 'Иванов И.И.', 'Главный государственный инженер-инспектор', false, false);

insert into dbo.InspectorRightSet (Inspector_Id, Code) values
    (1, 'IN'),
    (1, 'UP'),
    (1, 'DL');

-- "1" switches an option on, "0" off.
insert into dbo.RegionOptionSet (Id, ValueData) values
    (33, '1'),                              -- attractions are registered (attraction columns and pages shown)
    (68, 'http://127.0.0.1:8733/smev'),     -- address of the SMEV service
    (92, '0'),                              -- new versions of other inspectorates' persons allowed
    (93, '0'),                              -- warn when the person's identity document is not filled in
    (132, '0'),                             -- guard control forbids operations other than violations and constraints
    (147, '0'),                             -- the person register shows other inspectorates' trading organisations at start
    (173, '1'), (174, '1'), (175, '1'), (176, '1'), (177, '1'), (178, '1'),
    (179, '1'), (180, '1'), (181, '1'), (182, '1'), (183, '1'),  -- exam operations offered
    (189, '0'),                             -- engine power checked on deregistration
    (200, '1'),                             -- RegionOption.IsEpgu: portal statements are made from the person register
    (313, '0');                             -- warn when the person has no INN
