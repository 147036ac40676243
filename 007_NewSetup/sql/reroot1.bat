@echo off
rem Resetting MySQL's root password, step 1 of 2 (MySQL.cs resetRoot starts it after ending mysqld.exe):
rem runs the MySQL service's mysqld.exe, with the service's my.ini, without the grant tables.
for /f tokens^=2^,4^ delims^=^" %%a in ('sc qc MySQL ^| find "BINARY_PATH_NAME"') do start "mysqld" "%%a" --defaults-file="%%b" --skip-grant-tables
