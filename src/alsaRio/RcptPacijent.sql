-- Tabela pacijenata apoteke koju alsaRio sinhronizuje sa RFZO.
-- IsTrajna i IsSinhro ne smeju biti NULL: Pacijent ih čita sa GetBoolean.
create table RcptPacijent (
    PacijentID int primary key,
    BrZdrKnji nvarchar(20),
    LBO nvarchar(20),
    PreIme nvarchar(100),
    JMBG nvarchar(13),
    DatRodj datetime,
    IsTrajna bit not null default 0,
    OverenaDo datetime,
    DatPrest datetime,
    IsSinhro bit not null default 0,
    SinhroTime datetime,
    SinhroError nvarchar(1000),
    Created datetime,
    Modified datetime,
    Opis nvarchar(1000)
);
