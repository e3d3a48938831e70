#!/bin/bash
# Checks the run lines against the local MariaDB.
mariadb -e 'DROP DATABASE IF EXISTS SampleDb; CREATE DATABASE SampleDb'
mariadb SampleDb < db/LicenceTbl.sql
mariadb SampleDb -e "INSERT INTO LicenceTbl VALUES ('57de0808ec','Acme','F1'),('57de0808ec','Bee','F2'),('other','Zed','F3')"
iPass=0; iFail=0
check() { if [ "$(dotnet run --project src -- "$1" | grep -c "$2")" = 3 ]; then iPass=$((iPass+1)); else iFail=$((iFail+1)); fi; }
check 'Data Source=/run/mysqld/mysqld.sock;Protocol=Unix;User Id=root;Initial Catalog=SampleDb' 'iRes=1, rows=2, log= | Acme / FactorNo=F1$'
check 'Data Source=localhost;User Id=sa;Password=no' 'iRes=-1, rows=0, log=Access denied'
echo "$iPass passed, $iFail failed"
[ $iFail = 0 ]
