#!/bin/sh
# Builds and starts the book service stand-in on 127.0.0.1, links /Windows to the stand-ins of the
# phone's programs, runs the command given with BOOK_SERVICE_URL pointing at the service, then stops it.
set -e
here=$(cd "$(dirname "$0")" && pwd)
dotnet build "$here/server" -nologo -v q
ln -sfn "$here/Windows" /Windows
mono "$here/server/bin/BookServiceHost.exe" http://127.0.0.1:8089/ &
service=$!
trap 'kill $service' EXIT
export BOOK_SERVICE_URL=http://127.0.0.1:8089/BookService.asmx MONO_IOMAP=all
for i in $(seq 100); do curl -sfo /dev/null "$BOOK_SERVICE_URL" && break; sleep 0.2; done
"$@"
