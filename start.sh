#!/usr/bin/env bash
# Builds the page and serves it, with the sign-in stand-in, at http://127.0.0.1:8080/
set -e
cd "$(dirname "$0")"
dotnet build src
cp stubs/ExecutiveLogin.aspx src/
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 &
exec nginx -p "$PWD/" -c nginx.conf
