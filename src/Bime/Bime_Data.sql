-- The database of AddHeyat (Bime_Data.MDF): workplaces and staff members.
CREATE TABLE MahaleKar (
    code INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    name_mahaleKar NVARCHAR(50) NULL
);

CREATE TABLE Heyat_elmi (
    Name NVARCHAR(50) NULL,
    takhasos NVARCHAR(50) NULL,
    Madrak NVARCHAR(50) NULL,
    Code_mahaleKar INT NULL,
    sex NVARCHAR(10) NULL,
    Address NVARCHAR(200) NULL,
    tel NVARCHAR(20) NULL,
    vaziyat_Estekhdami NVARCHAR(50) NULL
);
