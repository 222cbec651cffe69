#!/usr/bin/env bash
# Starts the site as run.sh does, waits for the page, runs the tests, then stops the site.
cd "$(dirname "$0")"
./run.sh & site=$!
until curl -sf -o /dev/null http://127.0.0.1:8080/; do
    kill -0 $site 2> /dev/null || exit 1
    sleep 2
done
dotnet test tests; code=$?
kill $site; wait $site
exit $code
