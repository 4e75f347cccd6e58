#!/bin/bash
# Starts what stands in for SQL Server on this machine: the local MariaDB (Debian's package), if it
# is not running, and the SQL Server stand-in in stubs/SqlServer, built and started in the
# background on port ${1:-1433}; returns once the port answers.
set -e
port=${1:-1433}
here=$(cd "$(dirname "$0")" && pwd)
if ! mysqladmin ping >/dev/null 2>&1; then
    service mariadb start >/dev/null
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; then
    dotnet build -nologo -v q -c Release "$here/SqlServer" -o "$here/SqlServer/bin/out"
    nohup dotnet "$here/SqlServer/bin/out/SqlServer.dll" "$port" >"$here/SqlServer/bin/stand-in.log" 2>&1 &
    for _ in $(seq 100); do
        (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && exit 0
        sleep 0.2
    done
    echo "the SQL Server stand-in did not start: see $here/SqlServer/bin/stand-in.log" >&2
    exit 1
fi
