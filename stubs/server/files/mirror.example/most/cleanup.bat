REM Stand-in for the download mirror's cleanup.bat: a placeholder that does nothing.
