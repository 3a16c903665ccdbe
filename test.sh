#!/bin/bash
# Installs what is missing (Debian's packages as root, the npm packages), builds the application
# and its tests, starts the application as start.sh does and runs every test against it.
set -e
cd "$(dirname "$0")"
PACKAGES="mono-complete mono-fastcgi-server4 nginx-light libmono-microsoft-web-infrastructure1.0-cil chromium curl"
if ! dpkg -s $PACKAGES >/dev/null 2>&1; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $PACKAGES
fi
npm ci
dotnet build tests/Templates.Tests
export PORT=${PORT:-8080}
./start.sh &
APP=$!
trap 'kill $APP' EXIT
for i in $(seq 60); do
  curl -sf -o /dev/null "http://127.0.0.1:$PORT/Plan/AddPlan" && break
  sleep 1
done
dotnet test --no-build tests/Templates.Tests
BASE_URL="http://127.0.0.1:$PORT" node --test tests/
