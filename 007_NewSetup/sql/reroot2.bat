@echo off
rem Resetting MySQL's root password, step 2 of 2 (MySQL.cs resetRoot starts it a second after reroot1.bat):
rem once the mysqld of step 1 answers, sets root's password to the one the panel names (dravadex123),
rem then ends that mysqld and starts the MySQL service again.
for /f tokens^=2^ delims^=^" %%a in ('sc qc MySQL ^| find "BINARY_PATH_NAME"') do set "MYSQLBIN=%%~dpa"
for /l %%i in (1,1,30) do (
  "%MYSQLBIN%mysqladmin.exe" -uroot ping >nul 2>&1 && goto reset
  timeout /t 1 /nobreak >nul
)
:reset
"%MYSQLBIN%mysql.exe" -uroot -e "UPDATE mysql.user SET Password=PASSWORD('dravadex123') WHERE User='root'; FLUSH PRIVILEGES;"
taskkill /im mysqld.exe /f
net start MySQL
