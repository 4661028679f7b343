#!/bin/bash
# Serves a copy of the site, with a fresh database, on port 8090 and uses each job through HTTP.
cd "$(dirname "$0")"
dotnet build src/PaintingGallery -nologo -v q || exit 1
t=$(mktemp -d)
cp -r src/PaintingGallery $t/site
rm -rf $t/site/App_Data/*.sqlite $t/site/img
SITE=$t/site PORT=8090 ./start.sh > $t/log 2>&1 &
trap 'kill $!; rm -rf $t' EXIT
B=http://127.0.0.1:8090
for i in {1..90}; do curl -sf $B/ -o /dev/null && break; sleep 1; done
pass=0 fail=0
check() { if grep -q -- "$2" <<< "$3"; then ((pass++)); else ((fail++)); echo "FAIL: $1"; fi; }
# a request as user $1, with their own cookies, and where it redirects
as() { curl -s -b $t/c$1 -c $t/c$1 "${@:2}"; }
to() { as "$@" -o /dev/null -w '%{redirect_url}'; }

check home "Developed by : RALREBEX" "$(as 0 $B/Home/About)"
check contact "Online Painting Gallery" "$(as 0 $B/Home/Contact)"
check error "<h2>Error" "$(as 0 -X POST $B/ImageView/Index/999)"
check signup /SignUp/Success "$(to 0 -d 'FirstName=Ann&Username=ann&Password=pw' $B/SignUp/Sign)"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
