#!/bin/sh
# Builds everything and runs all tests (the README's test command). The support chat's tests need the
# support server's name on this machine: the tests run in a private mount namespace whose /etc/hosts maps
# supportchat.example to 127.0.0.1 and whose /etc/resolv.conf names only a loopback DNS server, so nothing
# leaves the machine. Without root (no namespace) the chat tests are skipped.
set -e
cd "$(dirname "$0")/.."
dotnet restore Selnoren.sln
# Mono keeps HKCU under $HOME/.mono: the test processes get a home of this run's own (HKLM: tests/Shared/TestRegistry.cs).
home=$(mktemp -d)
if [ "$(id -u)" = 0 ] && command -v unshare >/dev/null; then
  dir=$(mktemp -d)
  { cat /etc/hosts; echo '127.0.0.1 supportchat.example'; } > "$dir/hosts"
  echo 'nameserver 127.0.0.1' > "$dir/resolv.conf"
  exec unshare -m sh -c "mount --bind '$dir/hosts' /etc/hosts && mount --bind '$dir/resolv.conf' /etc/resolv.conf && xvfb-run -a dotnet test Selnoren.sln --no-restore -e HOME=$home"
fi
exec xvfb-run -a dotnet test Selnoren.sln --no-restore -e HOME="$home"
