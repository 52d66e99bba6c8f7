create table ovnZaglavlja (BrojAkc int primary key, SifKupca nvarchar(20), NazKupca nvarchar(100), NazAkc nvarchar(100), Pocetak datetime, Kraj datetime, Napomena nvarchar(200), Vrsta nvarchar(20));
create table ovnStavke (BrojAkc int, SifArt nvarchar(20), NazArt nvarchar(100), Cijena decimal(12,2));
create table ovnKupci (SifKupca nvarchar(20) primary key, NazKupca nvarchar(100));
create table ovnIzlaz (SifKupca nvarchar(20), SifArt nvarchar(20), Datum datetime, Kolicina decimal(12,2));
