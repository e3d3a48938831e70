CREATE TABLE LicenceTbl (LicenceCode varchar(50), CompanyPersonName varchar(200), FactorNo varchar(50));
